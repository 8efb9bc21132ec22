/*
 * Any collision while score.am is exactly 300 makes this collider a trigger, and a "block"-tagged
 * object entering it makes it solid again.
 */
using UnityEngine;

public class goalo2 : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (score.am == 300)
        {
            transform.collider.isTrigger = true;
        }
    }

    public virtual void OnTriggerEnter(Collider trigCollision)
    {
        if (trigCollision.transform.tag == "block")
        {
            if (transform.collider.isTrigger == true)
            {
                transform.collider.isTrigger = false;
            }
        }
    }
}
