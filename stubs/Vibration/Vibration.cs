// Stand-in for the vibration plug-in: the phone's vibrator; prints "vibrate MS".
public static class Vibration
{
    public static void Vibrate(long milliseconds)
    {
        System.Console.WriteLine("vibrate " + milliseconds);
    }
}
