// Stand-in for the Unity engine's small types and services that the game's scripts call: maths,
// random numbers, colours, sprites, logging, attributes, touch input, animation, audio, canvas
// groups, PlayerPrefs, Application and the coroutine wait.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
        /// <summary>1 for zero and above, as in Unity.</summary>
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static void InitState(int seed) => source = new System.Random(seed);
        /// <summary>From min up to max, max excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => FormattableString.Invariant($"({x}, {y})");
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
    }

    /// <summary>Blank art: a sprite is only its name.</summary>
    public class Sprite
    {
        public string name;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public struct Touch
    {
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>The host gives each frame its touches.</summary>
    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public class Animator : Component
    {
        /// <summary>The state it was last asked to play, and how many times it was asked.</summary>
        public string state;
        public int plays;

        public void Play(string stateName)
        {
            state = stateName;
            plays++;
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class WaitForSecondsRealtime
    {
        public float waitTime;
        public WaitForSecondsRealtime(float time) { waitTime = time; }
    }

    public class AsyncOperation
    {
        internal int sceneIndex;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        /// <summary>Set once Quit has run; the process itself goes on, and the host's loop ends on it.</summary>
        public static bool hasQuit;

        public static void Quit()
        {
            Host.Send("OnApplicationQuit");
            hasQuit = true;
        }
    }

    /// <summary>
    /// As on a phone, the prefs can outlive the program: with a file set, it is read at once and
    /// written on every change. Without one they are kept in memory alone.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static void UseFile(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var p = line.Split('\t', 3);
                values[p[1]] = p[0] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
                    : p[0] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static bool HasKey(string key) => values.ContainsKey(key);

        static void Set(string key, object value)
        {
            values[key] = value;
            Save();
        }

        static void Save()
        {
            if (file == null) return;
            File.WriteAllLines(file, values.Select(kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string")
                + "\t" + kv.Key + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }
    }
}
