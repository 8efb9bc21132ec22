using UnityEngine;

public class life : MonoBehaviour
{
    public GUISkin mySkin;
    [System.NonSerialized]
    public static int lives = 5;
    [System.NonSerialized]
    public static string lifeText = "life : 0";

    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter() was called");
        if (other.gameObject.name == "gameframe")
        {
            Debug.Log("Other object is a coin");
            lives--;
            lifeText = "life: " + lives;
            Debug.Log("Score is now " + typeof(score));
            //Destroy other obj from scene
            Destroy(other.gameObject);
        }
        else if (other.tag == "bonus")
            {
                Debug.Log("Other object is a coin");
                lives++;
                lifeText = "life: " + lives;
                Debug.Log("life " + lives);
                //Destroy other obj from scene
                Destroy(other.gameObject);
            }
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.Label(new Rect(750, 11, 200, 200), lives.ToString());
    }

    public virtual void Update()
    {
        // Checked every frame, and any count at or below zero loads gameover; lives keeps its value
        // after the load because it is static.
        if (lives <= 0)
        {
            Application.LoadLevel("gameover");
        }
    }
}
