// Stand-in for the Unity engine, not Unity itself: the built-in components, saved settings, log and
// application calls that the scripts use. There is no renderer and no audio device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // Mass 1 and no gravity: a force changes the velocity, the velocity moves the object.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        Vector2 force;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public void AddForce(Vector2 f) => force += f;

        internal void Step(float dt)
        {
            velocity += force * dt;
            force = default;
            position += velocity * dt;
        }
    }

    public class Collider2D : Behaviour { }

    // A box of this size centred on the object; rotation is ignored.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new(1, 1);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public class SpriteRenderer : Behaviour { }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools;
        public void SetBool(string name, bool value) => (bools ??= new())[name] = value;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool mute;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
            Console.WriteLine($"sound {clip.name} at {position.x:0.00} {position.y:0.00}");
    }

    // Kept in a small text file, read at first use and written at each change.
    public static class PlayerPrefs
    {
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, float> keys;

        public static string path
        {
            get => file;
            set { file = value; keys = null; }
        }

        static Dictionary<string, float> Keys => keys ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
            : new();

        static void Save() => File.WriteAllLines(file, Keys.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));

        static void Set(string key, float value)
        {
            Keys[key] = value;
            Save();
        }

        public static float GetFloat(string key) => Keys.GetValueOrDefault(key);
        public static int GetInt(string key) => (int)GetFloat(key);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetInt(string key, int value) => Set(key, value);
        public static bool HasKey(string key) => Keys.ContainsKey(key);

        public static void DeleteAll()
        {
            Keys.Clear();
            Save();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        // Set by Quit; the host ends the program when it sees it.
        public static bool quit;
        public static void Quit() => quit = true;
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static int loadedLevel => SceneManager.active;
    }
}
