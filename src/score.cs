/*
 * Counts points in the static am when tagged objects enter this trigger, destroys each counted
 * object, and draws the running total with the assigned skin.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour {
	[NonSerialized]
	public static int am;
	public object opendome;
	public object opendomer;
	public GUISkin mySkin;
	[NonSerialized]
	public static String scoreText = @"Score: 0";
	[NonSerialized]
	public static String scoreTextt = @"Score: 0";
	public virtual void OnTriggerEnter(Collider other) {
		// ball adds 1, enemy 100, block 200; other tags leave am unchanged.
		if (other.tag == @"ball") {
			am++;
			scoreText = @"Heads: " + am;
			UnityEngine.Object.Destroy(other.gameObject);
		} else if (other.tag == @"enemy") {
			am += 100;
			scoreText = @"Score: " + am;
			UnityEngine.Object.Destroy(other.gameObject);
		} else if (other.tag == @"block") {
			am += 200;
			scoreText = @"Score: " + am;
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
	public virtual void OnGUI() {
		GUI.skin = mySkin;
		// Shows the bare number am, not scoreText.
		GUI.Label(new Rect(100, 100, 500, 200), am.ToString());
	}
	public virtual void Update() {
	}
}
