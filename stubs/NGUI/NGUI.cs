// Stand-in for NGUI (the UI plug-in): the progress bar and 2D sprite widgets the scripts set; its camera's OnClick and OnPress come from the example's send.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    float current;

    /// <summary>Kept in 0..1, as NGUI does.</summary>
    public float value { get => current; set => current = Mathf.Clamp(value, 0, 1); }
}

public class UI2DSprite : MonoBehaviour
{
    public Sprite sprite2D;
}
