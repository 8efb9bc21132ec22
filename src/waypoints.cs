/*
 * Steers the rigidbody along waypoint in order at the static speed.
 */
using System;
using UnityEngine;

[Serializable]
public class waypoints : MonoBehaviour {
	public Transform[] target;
	public Transform[] waypoint;
	[NonSerialized]
	public static float speed = 2;
	private int currentWaypoint = 0;
	public virtual void Update() {
		Vector3 targetWaypoint;
		Vector3 direction;
		Vector3 velocity = Vector3.zero;
		if (currentWaypoint < waypoint.Length) {
			targetWaypoint = waypoint[currentWaypoint].position;
			direction = targetWaypoint - transform.position;
			velocity = rigidbody.velocity;
			// Within one unit, the index advances and this frame keeps the existing velocity; past
			// the last waypoint, velocity is zeroed.
			if (direction.magnitude < 1)
				currentWaypoint += 1;
			else
				velocity = direction.normalized * speed;
		}
		rigidbody.velocity = velocity;
	}
}
