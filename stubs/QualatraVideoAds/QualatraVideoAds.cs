// Stand-in for the video-ad plug-in: no ad network is reached here, so every request answers at once that no video played.
using System.Collections.Generic;
using UnityEngine;

public class QualatraVideoAds : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void QualatraShowVideoAd(GameObject caller)
    {
        caller.SendMessage("QualatraVideoAdFinished", false);
    }

    void QualatraShowVideoAdTimed(GameObject caller)
    {
        caller.SendMessage("QualatraVideoAdFinished", false);
    }
}

public class DebugStreamer
{
    public static List<string> messages = new List<string>();
}
