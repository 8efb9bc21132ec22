using UnityEngine;
using System.Collections;

/// <summary>
/// When a ball enters, picks a goalkeeper object from powerbar.randomnum, makes its collider a
/// trigger for five seconds, then makes it solid again. OnTriggerEnter runs as a coroutine, so
/// Unity resumes it across frames. The final log line runs only after the chosen wait ends.
/// </summary>
public class goalo4 : MonoBehaviour
{
    public GameObject gk1;
    public GameObject gk2;
    public GameObject gk3;
    public GameObject gk4;

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "ball")
        {
            int roll = powerbar.randomnum;

            // Rolls below 50 pick gk1, rolls above 50 pick gk2, and a roll of exactly 50 reaches
            // the gk3 branch.
            if (roll < 50)
            {
                gk1.collider.isTrigger = true;
                // Each entry runs its own coroutine, so overlapping entries each reset their
                // collider five seconds after their own start.
                yield return new WaitForSeconds(5);
                gk1.collider.isTrigger = false;
            }
            else
            {
                if (roll > 50)
                {
                    gk2.collider.isTrigger = true;
                    yield return new WaitForSeconds(5);
                    gk2.collider.isTrigger = false;
                }
                else
                {
                    if (roll <= 50)
                    {
                        gk3.collider.isTrigger = true;
                        yield return new WaitForSeconds(5);
                        gk3.collider.isTrigger = false;
                    }
                    else
                    {
                        if (roll > 85)
                        {
                            gk4.collider.isTrigger = true;
                            yield return new WaitForSeconds(5);
                            gk4.collider.isTrigger = false;
                        }
                        else
                        {
                            Debug.Log("hey");
                        }
                    }
                }
            }

            Debug.Log("hit the car man");
        }
    }
}
