using System;
using UnityEngine;

[Serializable]
public class spawntime : MonoBehaviour {
	public Transform spawn;
	public AudioClip SFXGoal;
	public float SFXVolume;
	/// <summary>
	/// Only the Player tag counts: it is moved to spawn, one life is taken from life.lives, and the
	/// clip plays here.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if (other.tag == @"Player") {
			other.transform.position = spawn.position;
			life.lives--;
			AudioSource.PlayClipAtPoint(SFXGoal, transform.position, SFXVolume);
		}
	}
}
