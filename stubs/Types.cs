// Stand-in for the rest of the Unity engine (UnityEngine) that the scripts call: vectors, the
// physics, sound, animation and rendering components (which keep their state; nothing is played or
// drawn), assets, PlayerPrefs, the log, the device and the web request.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Collision { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        float position, startedAt;
        public bool isPlaying { get; private set; }
        // Where the clip is: Play starts it from the beginning, Pause keeps the place.
        public float time { get { return isPlaying ? position + Time.time - startedAt : position; } }
        public void Play() { position = 0; startedAt = Time.time; isPlaying = true; }
        public void Pause() { position = time; isPlaying = false; }
        public void Stop() { position = 0; isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Material : Object
    {
        public int renderQueue;

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            renderQueue = source.renderQueue;
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
    }

    public class ParticleSystem : Component
    {
        // The particle system's own renderer, which is not a component of the object.
        public new Renderer renderer;
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public static class Resources
    {
        // No art ships: every asset is a blank placeholder named by the path asked for.
        public static Object Load(string path) { return new Texture2D { name = path }; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message, Object context) { Console.WriteLine("Warning: " + message); }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    public static class Application
    {
        public static bool isEditor { get; set; }
    }

    // There is no network here: a request is logged with its url and not sent.
    public class WWW
    {
        public WWW(string url)
        {
            this.url = url;
            Debug.Log("WWW (not sent): " + url);
        }

        public string url { get; private set; }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
