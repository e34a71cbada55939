// Stand-in for the Unity engine: time, input, log, scenes and UI, written from what src/ calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        // Advanced by the host.
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool quitAsked;

        public static void Quit()
        {
            quitAsked = true;
            Debug.Log("Quit");
        }
    }

    public enum KeyCode
    {
        A,
        D,
        S,
        W,
        Space
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // True only in the frame in which the key went down.
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>
        /// Returns -1, 0 or 1 at once, and any name other than "Horizontal" reads S and W. Unity's
        /// default axes ramp toward the held direction over time.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.A, KeyCode.D)
            : Axis(KeyCode.S, KeyCode.W);

        static float Axis(KeyCode negative, KeyCode positive) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);

        public static void Hold(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
        }

        public static void EndFrame()
        {
            down.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene last asked for: a name or a build index.
        public static object loaded;

        public static void LoadScene(string sceneName) => Load(sceneName);

        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex);

        /// <summary>
        /// Only records and logs the request. Unity loads the scene and replaces the current one.
        /// </summary>
        static void Load(object scene)
        {
            loaded = scene;
            Debug.Log("LoadScene " + scene);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color;
    }
}

namespace UnityEngine.Assertions.Must
{
    public class MustExtensions
    {
    }
}
