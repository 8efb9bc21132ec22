/*
 * Plays the attached audio source whenever this object's collider registers a collision.
 */
using System;
using UnityEngine;

[Serializable]
public class soundoncollision : MonoBehaviour {
	public virtual void OnCollisionEnter(Collision collision) {
		if (collision != null)
			audio.Play();
	}
}
