// Stand-in for the Unity engine: vectors, time, input, chance, saved values, log and application,
// written from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    // A 2D rotation: the angle round z, in degrees.
    public struct Quaternion
    {
        /// <summary>
        /// Holds the z angle in degrees, unlike Unity's Quaternion, whose x, y, z and w form a unit
        /// quaternion.
        /// </summary>
        internal float z;
        internal Quaternion(float graus) { z = graus; }
        public static Quaternion identity => new Quaternion(0);
    }

    public static class Time
    {
        internal const float passo = 1f / 60;
        internal static double agora;
        public static float timeScale = 1;
        /// <summary>
        /// Each frame sets this to 1/60 times timeScale, not to the measured frame time as in
        /// Unity.
        /// </summary>
        public static float deltaTime { get; internal set; } = passo;
    }

    public enum KeyCode { Space }

    public static class Input
    {
        static readonly HashSet<string> seguras = new HashSet<string>(), antes = new HashSet<string>();

        // Host side: a key held down or let go before the next frame.
        public static void SetKey(string name, bool held)
        {
            if (held) seguras.Add(name); else seguras.Remove(name);
        }

        internal static void FimDoQuadro()
        {
            antes.Clear();
            antes.UnionWith(seguras);
        }

        public static bool GetKey(string name) => seguras.Contains(name);
        public static bool GetKeyDown(string name) => seguras.Contains(name) && !antes.Contains(name);
        public static bool GetKeyUp(string name) => !seguras.Contains(name) && antes.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());

        /// <summary>
        /// The axis name is ignored and the value jumps straight to -1, 0 or 1; Unity smooths it.
        /// </summary>
        public static float GetAxis(string axisName) =>
            (GetKey("right") || GetKey("d") ? 1 : 0) - (GetKey("left") || GetKey("a") ? 1 : 0);
    }

    public static class Random
    {
        static System.Random sorte = new System.Random();
        public static void InitState(int seed) => sorte = new System.Random(seed);
        public static int Range(int min, int max) => max <= min ? min : sorte.Next(min, max);
    }

    // Kept between runs in one file of the program's folder, as Unity keeps them on disk.
    public static class PlayerPrefs
    {
        static readonly string arquivo = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, int> valores = File.Exists(arquivo)
            ? File.ReadAllLines(arquivo).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => valores.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value)
        {
            if (valores.TryGetValue(key, out int v) && v == value) return;
            valores[key] = value;
            File.WriteAllLines(arquivo, valores.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        // Host side: set when a script asks to quit.
        public static bool quitRequested { get; internal set; }
        /// <summary>
        /// Only sets the flag and prints; Unity closes the player.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("Quit");
        }
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Material material;
    }

    public class Animator : Behaviour
    {
        internal readonly SortedDictionary<string, object> valores = new SortedDictionary<string, object>();
        public void SetBool(string name, bool value) => valores[name] = value;
        public void SetFloat(string name, float value) => valores[name] = value;
        public bool GetBool(string name) => valores.TryGetValue(name, out object v) && (bool)v;
        public float GetFloat(string name) => valores.TryGetValue(name, out object v) ? (float)v : 0;
        public override string ToString() => string.Join(" ", valores.Select(v => v.Key + "=" + v.Value));
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public int plays { get; private set; }
        /// <summary>
        /// Only counts the call; no sound plays.
        /// </summary>
        public void Play() => plays++;
    }

    public class TrailRenderer : Component
    {
        public bool enabled;
    }
}
