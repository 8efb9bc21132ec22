/*
 * Drives the object with the arrow keys: up and down move it along its own forward axis at one
 * unit per second, and left and right turn it one degree per frame about Y.
 */
using UnityEngine;


[System.Serializable]
public class rotaate : MonoBehaviour {
	
	public virtual void  Update (){
		
		if (Input.GetKey(KeyCode.UpArrow))
		transform.Translate(Vector3.forward * Time.deltaTime);
		
		if (Input.GetKey(KeyCode.DownArrow))
		transform.Translate(-Vector3.forward * Time.deltaTime);
		
		if (Input.GetKey(KeyCode.RightArrow))
		transform.Rotate(0, 1, 0);
		
		if (Input.GetKey(KeyCode.LeftArrow))
		transform.Rotate(0, -1, 0);
	
	}
}
