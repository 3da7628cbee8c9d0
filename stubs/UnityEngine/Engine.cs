// A stand-in for the Unity engine: time, keys, the console, scenes, sound and resources. Nothing
// is played; the host sets the keys of a frame, advances the time and loads the level asked for.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Seconds since the game started; the host advances it a frame at a time.
        /// </summary>
        public static float time { get; set; }
    }

    public enum KeyCode
    {
        Space,
        Escape,
        M,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow
    }

    public static class Input
    {
        private static KeyCode[] down = new KeyCode[0];

        /// <summary>
        /// For the host: the keys pressed in this frame; none when called with none.
        /// </summary>
        public static void SetKeys(params KeyCode[] keys)
        {
            down = keys;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Array.IndexOf(down, key) >= 0;
        }

        public static bool GetKey(KeyCode key)
        {
            return GetKeyDown(key);
        }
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
        /// <summary>
        /// For the host: the level the last LoadLevel asked for, until the host loads it.
        /// </summary>
        public static int? requestedLevel;

        public static void LoadLevel(int index)
        {
            requestedLevel = index;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// A blank object when a file of that path, with any extension, lies under the Resources
        /// folder beside the program; null, as in Unity, when none does.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(file);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(file) + ".*").Length == 0)
            {
                return null;
            }
            return new T();
        }
    }
}
