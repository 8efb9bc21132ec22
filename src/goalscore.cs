using UnityEngine;
using System.Collections;

/// <summary>
/// Counts goals in a static total shared by all instances and kept across scene loads, and shows it
/// with the given skin. One second after anything enters the trigger, it loads WellDoneScene.
/// </summary>
public class goalscore : MonoBehaviour
{
    public GUISkin skin;
    public Color color = new Color(0.2f, 0.3f, 0.4f, 0.5f);
    public int pointsToAdd = 1;

    [System.NonSerialized]
    public static int points;

    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        points = points + 1;
        yield return new WaitForSeconds(1);
        Application.LoadLevel("WellDoneScene");
    }

    public virtual void OnGUI()
    {
        if (skin != null)
        {
            GUI.skin = skin;
            GUI.Label(new Rect(500, 20, 100, 50), "Goals " + points);
            // This is set after the label is drawn, so the black text colour applies to labels
            // drawn later with this skin.
            GUI.skin.label.normal.textColor = Color.black;
        }
    }
}
