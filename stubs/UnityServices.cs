// Stand-in for Unity (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): time, input, saved
// settings, scenes, logging, GUI text and the few components that the game's scripts touch. Not the
// engine; what the device and the screen would give, the host sets or reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }

        internal static void Advance(float frameTime)
        {
            deltaTime = frameTime * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = 0;
            time = 0;
        }
    }

    /// <summary>The device's stand-in: the host sets the tilt and the axes.</summary>
    public static class Input
    {
        public static Vector3 acceleration;
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        internal static void Reset()
        {
            acceleration = Vector3.zero;
            axes.Clear();
        }
    }

    /// <summary>Saved settings, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }

        public static void OpenURL(string url) { Engine.urls.Add(url); }

        public static void Quit() { Engine.quit = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.log.Add(message == null ? "Null" : message.ToString()); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public static class Screen
    {
        public static int width = 1280;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    /// <summary>Keeps the text drawn this frame for the host to show.</summary>
    public static class GUI
    {
        public static Color color = Color.white;

        public static void Box(Rect position, string text, GUIStyle style) { Engine.gui.Add(text); }

        public static void Label(Rect position, string text) { Engine.gui.Add(text); }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Animator : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name;
    }

    /// <summary>A load takes effect at the end of the frame, as in Unity.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.LoadAtEndOfFrame(sceneName); }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadScene(sceneName); }

        public static Scene GetActiveScene() { return new Scene { name = Engine.sceneName }; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace Boo.Lang.Runtime
{
    /// <summary>Stand-in for the Boo runtime: the scripts only name its namespace.</summary>
    public static class RuntimeServices { }
}
