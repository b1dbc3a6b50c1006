// A plain stand-in for the Unity engine's input, animator, sprite, audio, application and
// inspector attributes. The host sets the input for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, D, E, S, W, Space, LeftArrow, RightArrow }

    public static class Input
    {
        // Set by the host for the frame.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out bool value) && value; }
        // A trigger stays set until a clip uses it; here nothing does.
        public void SetTrigger(string name) { parameters[name] = true; }
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public static class Application
    {
        // Ends the host's loop.
        public static void Quit() { Engine.quit = true; }
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class TextAreaAttribute : System.Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }
}
