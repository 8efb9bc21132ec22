/*
 * Moves the object sideways from the horizontal input axis each frame and keeps its world x
 * between -10 and 10.
 */
using UnityEngine;

public class clamprestrict : MonoBehaviour
{
	public virtual void Update()
	{
		float x = Input.GetAxis("Horizontal") * Time.deltaTime * 20;
		transform.Translate(new Vector3(x, 0, 0));
		Vector3 vector = transform.position;
		vector.x = Mathf.Clamp(vector.x, -10, 10);
		transform.position = vector;
	}
}
