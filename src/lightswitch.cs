/*
 * Each frame, turns this object's light on while box is within 291 units inclusive, and off beyond
 * that.
 */
using UnityEngine;

public class lightswitch : MonoBehaviour
{
    public Transform box;

    public virtual void Update()
    {
        float dist = Vector3.Distance(box.position, transform.position);
        Debug.Log(dist);

        if (dist <= 291)
            light.enabled = true;
        else
            light.enabled = false;
    }
}
