// Stand-in for the Unity engine's scene manager: the build list, each scene's name with the example's method that builds it, and the loads asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly List<KeyValuePair<string, Action>> buildList = new List<KeyValuePair<string, Action>>();
        internal static int pending = -1;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < buildList.Count) pending = sceneBuildIndex;
            else Console.WriteLine("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings");
        }

        public static void LoadScene(string sceneName)
        {
            int index = buildList.FindIndex(s => s.Key == sceneName);
            if (index >= 0) pending = index;
            else Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
        }
    }
}
