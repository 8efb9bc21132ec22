/*
 * On colliding with a ball-tagged object, adds 100 to the shared score.am, counts the hit in
 * static hits, and destroys this object rather than the ball.
 */
using System;
using UnityEngine;

[Serializable]
public class scoreball : MonoBehaviour {
	[NonSerialized]
	public static String scoreText = @"Score: 0";
	[NonSerialized]
	public static String scoreTextt = @"Score: 0";
	public object opendome;
	public object opendomer;
	public GUISkin mySkin;
	[NonSerialized]
	public static int hits;
	public virtual void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == @"ball") {
			// Logs the total before the addition.
			Debug.Log(@"score" + score.am);
			score.am += 100;
			scoreText = @"Score: " + score.am;
			UnityEngine.Object.Destroy(gameObject);
			hits++;
			Debug.Log(@"hits " + hits);
		}
	}
	public virtual void Update() {
	}
}
