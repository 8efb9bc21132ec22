/*
 * Loads level 0 as soon as the mouse pointer enters this object.
 */
using System;
using UnityEngine;

[Serializable]
public class touchkey : MonoBehaviour {
	public virtual void OnMouseEnter() {
		Application.LoadLevel(0);
	}
}
