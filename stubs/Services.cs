// Stand-in for the Unity engine (not Unity): the phone's input, screen and application, resources,
// sound, particles, the immediate-mode GUI, PlayerPrefs, Random and Debug, with only the members that
// the scripts call and the few the host sets. Sounds, particles, URLs, Quit and logs print a line.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended }
    public enum KeyCode { Escape }
    public enum RuntimePlatform { Android }
    public enum TextAnchor { MiddleCenter }
    public enum ScaleMode { StretchToFill }

    public struct Touch
    {
        /// <summary>In screen points, counted from the bottom left.</summary>
        public Vector2 position;
        public int fingerId;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>This frame's touches, tap (a GUI point, from the top left) and key; set by the host.</summary>
        public static Touch[] touches = new Touch[0];
        public static Vector2? tap;
        public static KeyCode? key;

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode code) => key == code;

        internal static void Clear()
        {
            touches = new Touch[0];
            tap = null;
            key = null;
        }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void LoadLevel(string name) => Engine.Pending.Add((name, false));
        public static void LoadLevelAdditive(string name) => Engine.Pending.Add((name, true));
        public static void OpenURL(string url) => Engine.Print("opens " + url);

        public static void Quit()
        {
            Engine.Print("quits");
            Engine.Quitting = true;
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public static class Resources
    {
        /// <summary>A PNG in Resources/ beside the program as a Texture2D, a WAV as an AudioClip, else null.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".wav"))
                return new AudioClip { name = path };
            if (!File.Exists(file + ".png"))
                return null;
            byte[] png = File.ReadAllBytes(file + ".png");
            return new Texture2D
            {
                name = path,
                width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)),
                height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))
            };
        }

        public static Object Load(string path, Type type)
        {
            Object found = Load(path);
            return type.IsInstanceOfType(found) ? found : null;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (clip == null)
                return;
            isPlaying = true;
            Engine.Print(name + " plays " + clip.name);
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Print(name + " stops");
        }
    }

    public class ParticleSystem : Component
    {
        public void Play() => Engine.Print(name + " plays at " + transform.position);
        public void Stop() { }
    }

    public class Camera : Component { }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public int fontSize;
    }

    public static class GUI
    {
        public static void DrawTexture(Rect rect, Texture image, ScaleMode mode = ScaleMode.StretchToFill) =>
            Engine.Drawn.Add("texture " + image?.name + " " + rect);

        /// <summary>Draws the text (blank text draws nothing); true when this frame's tap lies in the rect.</summary>
        public static bool Button(Rect rect, string text, GUIStyle style = null)
        {
            if (text.Trim() != "")
                Engine.Drawn.Add("text \"" + text.Trim() + "\" " + rect);
            return Input.tap is Vector2 p && rect.Contains(p);
        }
    }

    /// <summary>Ints kept in a small text file in the working folder, read and written on each call.</summary>
    public static class PlayerPrefs
    {
        public const string File = "playerprefs.txt";

        static Dictionary<string, int> Read() => !System.IO.File.Exists(File) ? new Dictionary<string, int>()
            : System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));

        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> all = Read();
            all[key] = value;
            System.IO.File.WriteAllLines(File, all.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float value => (float)source.NextDouble();
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public int count => listeners.Count;
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() => listeners.ForEach(l => l());
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Only so that the scripts' "using UnityEngine.SocialPlatforms;" compiles; they call nothing in it.</summary>
    public interface ILocalUser { }
}
