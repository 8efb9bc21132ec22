/*
 * Draws an "End Game" button that quits the application when clicked.
 */
using UnityEngine;

public class finishgame : MonoBehaviour
{
    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(40, 100, 150, 100), "End Game"))
        {
            print("You clicked the button!");
            Application.Quit();
        }
    }
}
