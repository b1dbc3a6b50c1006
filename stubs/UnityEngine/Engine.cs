// A plain stand-in for the Unity engine: not Unity's API, but the host's handle on the stand-in.
// It holds the loaded scene's objects and the scenes that the host registers, and runs frames:
// Start once before an object's first Update, FixedUpdate, a physics step, Update, coroutines
// and LateUpdate. Message methods are found by name, private ones too, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int frameCount;
        public static bool quit;

        public static void Frame()
        {
            frameCount++;
            MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts)
            {
                if (script.enabled && !script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            SendAll(scripts, "FixedUpdate");
            Physics2D.Step();
            SendAll(scripts, "Update");
            foreach (MonoBehaviour script in scripts)
            {
                foreach (var running in script.coroutines.ToArray())
                {
                    if (running.Value < frameCount && !running.Key.MoveNext())
                        script.coroutines.Remove(running);
                }
            }
            SendAll(scripts, "LateUpdate");
        }

        // Whether any script still has a coroutine running, such as a sentence being typed.
        public static bool CoroutinesRunning()
        {
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
                if (script.coroutines.Count > 0)
                    return true;
            return false;
        }

        static void SendAll(MonoBehaviour[] scripts, string message)
        {
            foreach (MonoBehaviour script in scripts)
                if (script.enabled)
                    Send(script, message);
        }

        internal static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(script, args);
        }
    }
}
