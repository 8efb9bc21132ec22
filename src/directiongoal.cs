/*
 * On a collision with a "ball"-tagged object while this collider is solid, turns it into a trigger
 * and disables the goalo4 component on the hit object.
 */
using UnityEngine;

public class directiongoal : MonoBehaviour
{
    public GameObject hit;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "ball")
        {
            if (transform.collider.isTrigger == false)
            {
                transform.collider.isTrigger = true;
                hit.GetComponent<goalo4>().enabled = false;
            }
        }
    }
}
