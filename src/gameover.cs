/*
 * Counts down from countDown seconds after Start, prints a notice at 60 seconds left, loads the
 * gameover level at 0, and shows the remainder as MM:SS in the attached GUIText.
 */
using UnityEngine;

public class gameover : MonoBehaviour
{
    public int startTime;
    public int restSeconds;
    public int roundedRestSeconds;
    public int displaySeconds;
    public int displayMinutes;
    public int countDown;

    public virtual void Start()
    {
        startTime = (int)Time.time;
    }

    public virtual void Update()
    {
        float elapsed = Time.time - startTime;
        restSeconds = (int)(countDown - elapsed);

        if (restSeconds == 60)
        {
            print("One Minute Left");
        }

        if (restSeconds == 0)
        {
            print("Time is Over");
            Application.LoadLevel("gameover");
        }

        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        // For example, 125 seconds left gives 2 minutes and 5 seconds, shown as 02:05.
        displaySeconds = roundedRestSeconds % 60;
        displayMinutes = roundedRestSeconds / 60;

        guiText.text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);

    }
}
