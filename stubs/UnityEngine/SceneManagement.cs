// Stand-in for Unity's scene management, not Unity itself: the host registers the build list, and a
// load happens at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        public static readonly List<(string name, Action build)> buildList = new();
        internal static int active = -1, pending = -1;

        public static Scene GetActiveScene() => new() { buildIndex = active, name = buildList[active].name };
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
        public static void LoadScene(string sceneName) => pending = buildList.FindIndex(s => s.name == sceneName);
    }
}
