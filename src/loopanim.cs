/*
 * Sets this object's animation to loop when the component starts.
 */
using UnityEngine;

public class loopanim : MonoBehaviour
{
    public virtual void Start()
    {
        animation.wrapMode = WrapMode.Loop;
    }
}
