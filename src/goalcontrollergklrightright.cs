/*
 * Plays the goalie's leftfootstop animation whenever a "ball"-tagged object enters this trigger.
 */
using UnityEngine;

public class goalcontrollergklrightright : MonoBehaviour 
{
	public GameObject goalie;

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "ball")
		{
			goalie.animation.Play ("leftfootstop");
		}
	}
}
