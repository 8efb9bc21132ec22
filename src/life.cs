using UnityEngine;

public class life : MonoBehaviour
{
    public GUISkin mySkin;
    [System.NonSerialized]
    public static int q = 5;
    [System.NonSerialized]
    public static string lifeText = "life : 0";

    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter() was called");
        if (other.gameObject.name == "gameframe")
        {
            Debug.Log("Other object is a coin");
            q--;
            lifeText = "life: " + q;
            Debug.Log("Score is now " + typeof(score));
            //Destroy other obj from scene
            Destroy(other.gameObject);
        }
        else if (other.tag == "bonus")
            {
                Debug.Log("Other object is a coin");
                q++;
                lifeText = "life: " + q;
                Debug.Log("life " + q);
                //Destroy other obj from scene
                Destroy(other.gameObject);
            }
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.Label(new Rect(750, 11, 200, 200), q.ToString());
    }

    public virtual void Update()
    {
        // Checked every frame, and any count at or below zero loads gameover; q keeps its value
        // after the load because it is static.
        if (q <= 0)
        {
            Application.LoadLevel("gameover");
        }
    }
}
