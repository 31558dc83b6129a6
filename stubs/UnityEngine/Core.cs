// Stand-in for the Unity engine: Application, Resources, Time, Debug, Cursor, Random and the plain
// components (camera, animation, audio, sprites, renderers, canvas groups, colliders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = string.Empty;
        public static int levelCount { get { return Engine.scenes.Count; } }

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }

        public static void Quit()
        {
            Debug.Log("Application quit");
            Engine.quit = true;
        }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        /// <summary>
        /// A registered prefab, a text file under the output's Resources folder, or else a blank
        /// placeholder of the asked type named after the path's last part (missing art).
        /// </summary>
        public static Object Load(string path, Type type)
        {
            // A path with nothing registered still gives a blank object named after its last part,
            // where Unity's Resources.Load returns null.
            if (Engine.assets.TryGetValue(path + ":" + type.Name, out Object cached) || Engine.assets.TryGetValue(path, out cached))
                return cached;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            string file = new[] { ".xml", ".txt" }.Select(e => Path.Combine(AppContext.BaseDirectory, "Resources", path + e)).FirstOrDefault(File.Exists);
            Object asset;
            if (file != null && type.IsAssignableFrom(typeof(TextAsset))) asset = new TextAsset { text = File.ReadAllText(file) };
            else if (type == typeof(Object) || type == typeof(GameObject))
            {
                Engine.assetDepth++;
                asset = new GameObject(name);
                Engine.assetDepth--;
            }
            else asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            Engine.assets[path + ":" + type.Name] = asset;
            return asset;
        }
    }

    public static class Time
    {
        public static float deltaTime = Engine.FixedStep;
        public static float timeScale = 1;
        internal static double time;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum CursorMode { Auto }

    public static class Cursor
    {
        public static bool visible = true;
        public static Texture2D texture;
        /// <summary>
        /// This only stores the texture. The hotspot and mode are ignored and nothing is drawn,
        /// unlike Unity, which changes the cursor on screen.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { Cursor.texture = texture; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The maximum is excluded, as in Unity's integer Range.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject g = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault(o => o.GetComponent<Camera>() != null);
                return g == null ? null : g.GetComponent<Camera>();
            }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        /// <summary>
        /// A trigger stays true here because nothing consumes it. Unity resets a trigger once a
        /// transition uses it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out bool v) && v; }
    }

    public class Animation : Behaviour
    {
        string playing;
        public bool Play(string name) { playing = name; return true; }
        /// <summary>
        /// IsPlaying stays true for the last name played, because no clip ever ends here.
        /// </summary>
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class TextAsset : Object { public string text; }

    /// <summary>Plays a clip by printing its name and volume.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public void Play() { Debug.Log("Sound: " + clip.name + " at " + volume + (loop ? " (loop)" : string.Empty)); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { Debug.Log("Sound: " + clip.name + " at " + volumeScale); }
    }

    public class Renderer : Component { public string sortingLayerName = "Default"; }
    public class SpriteRenderer : Renderer { public Sprite sprite; }
    public class ParticleSystem : Component { }
    public class BoxCollider2D : Behaviour { }

    public class CanvasGroup : Component
    {
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}
