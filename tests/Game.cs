using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example from its start with typed commands and gives back what it printed.</summary>
static class Game
{
    public static readonly string[] Home = { "gui SHOW VIDEO ADS", "frames 1" };
    public static readonly string[] Egg = { "gui SHOW VIDEO ADS", "send Play OnClick" };
    /// <summary>Into the egg scene, tutorial closed, the wrappers taken off by the debug panel and the split allowed.</summary>
    public static readonly string[] Scratched = Egg.Concat(new[] { "down", "up", "gui Skin Off", "down", "up", "wait 1" }).ToArray();
    public static readonly string[] Split = Scratched.Concat(new[] { "drag 540 600 540 1000 10", "wait 1", "down", "up" }).ToArray();
    public static readonly string[] Popped = Split.Concat(new[] { "gesture PinchIn" }).ToArray();

    public static string Play(params string[] commands)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var output = new StringWriter();
        Console.SetOut(output);
        ScretchProgress.isTutorial1Shown = ScretchProgress.isTutorial2Shown = ScretchProgress.isTutorial3Shown = ScretchProgress.isTutorial4Shown = false;
        Program.Start();
        More(commands);
        return output.ToString();
    }

    /// <summary>More commands in the same run; what they printed.</summary>
    public static string More(params string[] commands)
    {
        var output = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(output);
        foreach (string c in commands) Program.Command(c);
        Console.SetOut(before);
        before.Write(output);
        return output.ToString();
    }

    public static string[] Then(this string[] first, params string[] more) => first.Concat(more).ToArray();

    public static GameObject Any(string name) => PlayerLoop.objects.First(g => g.name == name);
}
