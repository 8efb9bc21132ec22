/*
 * When a "ball"-tagged object enters, plays the goalie's rightfootstop animation at 1.5 speed and
 * enables its idlegg state.
 */
using UnityEngine;

public class goalcontrolgkleftleft : MonoBehaviour 
{
	public GameObject goalie;

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "ball")
		{
			goalie.animation["rightfootstop"].speed = 1.5f;
			goalie.animation.Play ("rightfootstop");
			goalie.animation["idlegg"].enabled = true;
		}
	}
}
