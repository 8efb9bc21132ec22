using UnityEngine;

public class button2 : MonoBehaviour
{
    
    public AudioClip SFXGoal;
    public string scoreText = "Score : 0";
    public GUISkin mySkin;
    
    public float SFXVolume;

    /// <summary>
    /// Each object tagged "ball" that enters adds 100 to the shared score.am and plays the goal
    /// clip at this object's position; each one tagged "cartagged" adds 100 with no clip.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter() was called");
        if (other.tag == "ball")
        {
            Debug.Log("Other object is a coin");
            score.am += 100;
            scoreText = "Score: " + score.am;
            Debug.Log("Score is now " + score.am);
            AudioSource.PlayClipAtPoint(SFXGoal, transform.position, SFXVolume);
        }
        else if (other.tag == "cartagged")
            {
                Debug.Log("Other object is a coin");
                score.am += 100;
                scoreText = "Score: " + score.am;
                Debug.Log("Score is now " + score.am);
            }
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.Label(new Rect(200, 200, 200, 200), score.am.ToString());
        if (GUI.Button(new Rect(200, 300, 150, 100), "Next Level"))
        {
            print("You clicked the button!");
            // Loads by scene name, so "level3" must be listed in the build settings.
            Application.LoadLevel("level3");
        }


    }
    
    public virtual void Update()
    {
        // level2 loads once score.am reaches 10000, also when a step jumps past it.
        if (score.am >= 10000)
        {
            Application.LoadLevel("level2");
        }
    }
}
