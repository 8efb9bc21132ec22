/*
 * Makes this collider a trigger on collision when newshoot.randomnum is 1, and makes it solid
 * again on trigger entry when the value is 2.
 */
using UnityEngine;

public class goalcontroller : MonoBehaviour 
{
	public object scoregoal;

	public virtual void OnCollisionEnter(Collision collision)
	{
		if(newshoot.randomnum == 1)
		{
			transform.collider.isTrigger = true;
			print(newshoot.randomnum);
	}
	}

	public virtual void OnTriggerEnter(Collider trigCollision)
	{
		if(newshoot.randomnum == 2)
		{
			transform.collider.isTrigger = false;
	}
	}
}
