/*
 * When a "ball"-tagged object enters, plays the goalie's diveright animation at 2.5 speed and
 * enables its idlegg state.
 */
using UnityEngine;

public class goalcontrollergkleft : MonoBehaviour 
{
	public GameObject goalie;

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "ball")
		{
			goalie.animation["diveright"].speed = 2.5f;
			goalie.animation.Play ("diveright");
			goalie.animation["idlegg"].enabled = true;
		}
	}
}
