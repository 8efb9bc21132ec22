/*
 * A ball hitting this solid collider turns it into a trigger so the ball passes through, and
 * anything entering while score.am is exactly 300 makes it solid again.
 */
using UnityEngine;

public class goalo : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "ball")
        {
            if (transform.collider.isTrigger == false)
            {
                transform.collider.isTrigger = true;
            }
        }
    }

    public virtual void OnTriggerEnter(Collider trigCollision)
    {
        if (score.am == 300)
        {
            transform.collider.isTrigger = false;
        }
    }
}
