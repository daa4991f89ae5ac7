// Stand-in for the Unity engine's materials, time, random numbers, saved prefs, screen and
// Resources: not Unity, only the members the game's scripts call. Prefs are kept in memory, and
// Resources.Load reads the Resources folder in the build output (.txt is a TextAsset, .prefab a
// GameObject named by its path there).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color;
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out object v) && v is int ? (int)v : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out object v) && v is string ? (string)v : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }

        /// <summary>
        /// Width and height change at once and fullscreen is ignored; Unity applies a resolution
        /// change only when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".txt"))
            {
                return new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
            }
            if (File.Exists(file + ".prefab"))
            {
                // Named by the whole path with its folders; Unity names a loaded asset by its file
                // name alone.
                GameObject prefab = new GameObject(path);
                GameObject.live.Remove(prefab);
                return prefab;
            }
            return null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
