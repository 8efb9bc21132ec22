/*
 * Draws three menu buttons each GUI pass, and a click loads the named scene.
 */
using UnityEngine;

[System.Serializable]
public class practicebutton : MonoBehaviour{
	
	public virtual void OnGUI() { 
		if (GUI.Button (new Rect (100, 200, 150, 50), "Instructions")) {
			print ("You clicked the button!");
			Application.LoadLevel("instructions");
		}
		
		if (GUI.Button (new Rect (100, 300, 150, 50), "Scary Soccer")) {
			print ("You clicked the button!");
			Application.LoadLevel("story");
		}
		
		// This button sits between the other two, at y 250.
		if (GUI.Button (new Rect (100, 250, 150, 50), "Start Game")) {
			print ("You clicked the button!");
			Application.LoadLevel("level3");
		}
	}
}
