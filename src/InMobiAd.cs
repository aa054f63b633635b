/*
 * Serializable enums whose explicit integer values are the values stored for each choice.
 */
using System;
using UnityEngine;

[Serializable]
public enum InMobiAdSize
{
    Unit_300x250 = 10,
    Unit_728x90 = 11,
    Unit_468x60 = 12,
    Unit_320x50 = 15
}

[Serializable]
public enum InMobiAdPosition
{
    TopLeft = 0,
    TopCenter = 1,
    TopRight  = 2,
    Centered = 3,
    BottomLeft = 4,
    BottomCenter = 5,
    BottomRight = 6
}

[Serializable]
public enum InMobiLogLevel
{
    None = 0,
    Debug = 1,
    Verbose = 2
}

/// <summary>
/// Each value is a rate per second, so ScratchIt's check interval 1f/(int)refreshRate is 1/30 s for
/// _30_FPS.
/// </summary>
[Serializable]
public enum RefreshRate
{
    _10_FPS = 10,
    _20_FPS = 20,
    _30_FPS = 30,
    _40_FPS = 40,
    _50_FPS = 50,
    _60_FPS = 60
}
