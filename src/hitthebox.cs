/*
 * Spawns thePrefab at this object's position and rotation on Start and logs hits on the object
 * named goal. Hitting the object named crowd looks up a Point component on this object and calls
 * Start again, spawning another copy.
 */
using UnityEngine;

public class hitthebox : MonoBehaviour
{
    public GameObject thePrefab;
    public Point other;

    public virtual void Start()
    {
        Instantiate(thePrefab, transform.position, transform.rotation);
    }

    public virtual void OnCollisionEnter(Collision theCollision)
    {
        if (theCollision.gameObject.name == "goal")
            Debug.Log("Hit the goal");
        else if (theCollision.gameObject.name == "crowd")
        {
            Debug.Log("Hit the crowd");
            other = (Point)gameObject.GetComponent("Point");
            Start();
        }
    }
}
