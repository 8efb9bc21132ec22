/*
 * Adds to a static score, separate from score.am, when ball, cartagged or wolf objects enter this
 * trigger, destroys them, labels the total, and loads another level at a threshold.
 */
using System;
using UnityEngine;

[Serializable]
public class scorerre : MonoBehaviour {
	[NonSerialized]
	public static int score;
	public AudioClip SFXGoal;
	/// <summary>
	/// Per instance while score is static, so an instance's label updates only when that instance
	/// registers a hit.
	/// </summary>
	public String scoreText = @"Score : 0";
	public GUISkin mySkin;
	public float SFXVolume;
	public virtual void OnTriggerEnter(Collider other) {
		Debug.Log(@"OnTriggerEnter() was called");
		// ball and cartagged add 100, wolf 5; only ball plays SFXGoal, at this object's position.
		if (other.tag == @"ball") {
			Debug.Log(@"Other object is a coin");
			score += 100;
			scoreText = @"Score: " + score;
			Debug.Log(@"Score is now " + score);
			AudioSource.PlayClipAtPoint(SFXGoal, transform.position, SFXVolume);
			UnityEngine.Object.Destroy(other.gameObject);
		} else if (other.tag == @"cartagged") {
			Debug.Log(@"Other object is a coin");
			score += 100;
			scoreText = @"Score: " + score;
			Debug.Log(@"Score is now " + score);
			UnityEngine.Object.Destroy(other.gameObject);
		} else if (other.tag == @"wolf") {
			Debug.Log(@"Other object is a coin");
			score += 5;
			scoreText = @"Score: " + score;
			Debug.Log(@"Score is now " + score);
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
	public virtual void OnGUI() {
		GUI.skin = mySkin;
		GUI.Label(new Rect(600f, 30f, 200f, 200f), scoreText);
	}
	/// <summary>
	/// Loads level 1 once the score reaches 10000, also when a +100 or +5 step jumps past it.
	/// </summary>
	public virtual void Update() {
		if (score >= 10000)
			Application.LoadLevel(1);
	}
}
