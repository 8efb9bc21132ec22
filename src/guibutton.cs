/*
 * Draws two image buttons and one text button that only log their clicks. With no texture
 * assigned, it logs an error on every GUI pass instead.
 */
using UnityEngine;

public class guibutton : MonoBehaviour
{
    public Texture btnTexture;

    public virtual void OnGUI()
    {
        if (!btnTexture)
        {
            Debug.LogError("Please assign a texture on the inspector");
        }
        else
        {
            // The position scales with the screen: on a 1200x900 screen this button sits at x 80,
            // y 550.
            if (GUI.Button(new Rect(Screen.width / 6 - 120, Screen.height / 1.5f - 50, 100, 100), btnTexture))
                Debug.Log("Clicked the button with an image");
            if (GUI.Button(new Rect(Screen.width / 1 - 120, Screen.height / 1.5f - 50, 100, 100), btnTexture))
                Debug.Log("Clicked the button with an image");
            if (GUI.Button(new Rect(10, 70, 50, 30), "Click"))
                Debug.Log("Clicked the button with text");
        }
    }
}
