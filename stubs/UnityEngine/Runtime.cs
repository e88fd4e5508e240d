// Stand-in for the Unity engine's runtime services and plain components: Time, PlayerPrefs, Debug,
// Application, Input, Screen, audio, animation, cameras, colliders, renderers, materials, sprites
// and textures. Each keeps its state so that a host can show it; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }
        internal static void Advance(float dt)
        {
            deltaTime = dt * scale;
            time += deltaTime;
        }
        internal static void Reset() { scale = 1f; deltaTime = time = 0f; }
    }

    /// <summary>Settings kept in memory and written to a file (Path) on Save and on quit; Load reads them back.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static string Path;

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        public static void Save()
        {
            // With no Path, nothing is stored. Unity always writes prefs to the platform's own
            // store.
            if (string.IsNullOrEmpty(Path)) return;
            File.WriteAllLines(Path, values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" +
                (p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture).Replace("\n", " "))));
        }

        public static void Load()
        {
            values.Clear();
            if (string.IsNullOrEmpty(Path) || !File.Exists(Path)) return;
            foreach (string line in File.ReadAllLines(Path))
            {
                string[] p = line.Split('\t');
                if (p.Length < 3) continue;
                if (p[0] == "i") values[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
                else if (p[0] == "f") values[p[1]] = float.Parse(p[2], CultureInfo.InvariantCulture);
                else values[p[1]] = p[2];
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(Convert.ToString(message, CultureInfo.InvariantCulture)); }
    }

    public class AsyncOperation
    {
        internal string scene;
        internal bool activating;
        public bool allowSceneActivation = true;
    }

    public static class Application
    {
        internal static AsyncOperation pending;
        public static string identifier = "com.example.train";
        public static string loadedLevelName { get { return Engine.LoadedScene; } }
        /// <summary>Switches scenes at the end of this frame; the rest of the caller still runs.</summary>
        public static void LoadLevel(string name) { Engine.SwitchScene(name); }
        /// <summary>Loads in the background; the switch waits for allowSceneActivation.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            pending = new AsyncOperation { scene = name };
            return pending;
        }
        internal static void Progress()
        {
            if (pending == null || !pending.allowSceneActivation) return;
            // Activation takes one more frame after it is allowed, as in the engine.
            if (!pending.activating) { pending.activating = true; return; }
            Engine.SwitchScene(pending.scene);
            pending = null;
        }
        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            foreach (MonoBehaviour mb in Engine.Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                Engine.Call(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
            Engine.QuitRequested = true;
        }
        /// <summary>
        /// Only prints the address; unlike in Unity, nothing is opened.
        /// </summary>
        public static void OpenURL(string url) { Engine.Output("[open URL] " + url); }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    /// <summary>Keys that the host presses: held keys, and keys that went down this frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
        public static void Release(KeyCode key) { held.Remove(key); }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        internal static void EndFrame() { down.Clear(); }
        internal static void Clear() { held.Clear(); down.Clear(); }
    }

    public enum SleepTimeout { NeverSleep = -1, SystemSetting = -2 }

    public static class Screen
    {
        public static int sleepTimeout = -2;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        bool paused;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop or Pause, since no clip ever ends here. Unity clears it
        /// when playback finishes.
        /// </summary>
        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
        /// <summary>
        /// Does nothing. Unity plays the clip from a temporary object placed at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    /// <summary>Plays a named clip; playing is instant here, so only the last clip played is kept.</summary>
    public class Animation : Behaviour
    {
        public string clip = "";
        public bool isPlaying;
        public string lastPlayed;
        public bool Play() { return Play(clip); }
        /// <summary>
        /// Always succeeds, even for a clip name that does not exist. Unity's Play returns false
        /// when there is no such clip.
        /// </summary>
        public bool Play(string animation) { lastPlayed = animation; isPlaying = true; return true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera of the scene.</summary>
        public static Camera main
        {
            get
            {
                // The tag is not checked here. Unity's Camera.main returns the first enabled
                // camera tagged MainCamera.
                return Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Camera>())
                    .FirstOrDefault(c => c.enabled);
            }
        }
    }

    /// <summary>A box around the transform's position; a trigger one reports overlaps to the scripts.</summary>
    public class Collider : Component
    {
        public bool isTrigger, enabled = true;
        public Vector3 size = Vector3.one;
        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            // Only positions and sizes are compared: unlike Unity's colliders, no center offset,
            // rotation or scale is applied.
            return Math.Abs(a.x - b.x) * 2 <= size.x + other.size.x && Math.Abs(a.y - b.y) * 2 <= size.y + other.size.y
                && Math.Abs(a.z - b.z) * 2 <= size.z + other.size.z;
        }
    }

    public class BoxCollider : Collider { }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(string name) { this.name = name; }
        public void SetFloat(string property, float value) { floats[property] = value; }
        public float GetFloat(string property) { return floats.TryGetValue(property, out float v) ? v : 0f; }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// The getter hands out a new array holding these same Material objects. Unity's materials
        /// getter instantiates a copy of each material.
        /// </summary>
        Material[] shared = new Material[0];
        /// <summary>A copy of the array on each get, as the engine hands out.</summary>
        public Material[] materials { get { return (Material[])shared.Clone(); } set { shared = (Material[])value.Clone(); } }
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    /// <summary>The engine's Halo has no public class; scripts reach it by its type name.</summary>
    public class Halo : Behaviour { }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
