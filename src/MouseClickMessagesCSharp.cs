/*
 * On each left mouse press, pushes a screen message at the cursor that shows its pixel
 * coordinates, in a random color if randomColors is set.
 */
using UnityEngine;

public class MouseClickMessagesCSharp : MonoBehaviour   
{
    public bool randomColors = false;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 whereMouse = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // The 000 format pads to three digits, so a click at (5, 42) reads "(005, 042)".
            string text = string.Format("({0:000}, {1:000})", whereMouse.x, whereMouse.y);

            if (randomColors) {
                // Each channel is drawn between 0.3 and 1.0, and alpha stays fully opaque.
                Color myColor = new Color(UnityEngine.Random.Range(0.3f, 1.0f), UnityEngine.Random.Range(0.3f, 1.0f), UnityEngine.Random.Range(0.3f, 1.0f), 1.0f);

                ScoreFlash.Instance.PushScreen(whereMouse, text, myColor);
            }
            else {
                ScoreFlash.Instance.PushScreen(whereMouse, text);
            }
        }
    }
}
