// Stand-in for EasyTouch (the touch-gesture plug-in): its gesture events; recognising a gesture is the touch screen's part, so the example raises them.
using System;
using System.Reflection;
using UnityEngine;

public class EasyTouch
{
    public enum SwipeType
    {
        None,
        Up
    }

    public static event Action<Gesture> On_Swipe, On_SimpleTap, On_TouchDown, On_DragStart, On_DragEnd, On_PinchIn, On_PinchOut, On_LongTap;

    /// <summary>Raises the event of that name to each handler.</summary>
    internal static void Raise(string eventName, Gesture gesture)
    {
        var handlers = (Action<Gesture>)typeof(EasyTouch).GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        foreach (Action<Gesture> handler in handlers?.GetInvocationList() ?? new Delegate[0])
        {
            try
            {
                handler(gesture);
            }
            catch (Exception e)
            {
                PlayerLoop.Error(handler.Target as UnityEngine.Object, e);
            }
        }
    }
}

public class Gesture
{
    public EasyTouch.SwipeType swipe;
    public GameObject pickObject;
    public Vector2 position;
}
