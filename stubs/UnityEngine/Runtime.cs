// A stand-in for the Unity engine: time, keys, level loading, and the engine's own part (Engine),
// which the example and the tests call to run frames and press keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => Engine.frame * fixedDeltaTime;
        public static float deltaTime => fixedDeltaTime;
        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode { A, D, H, J, S, W }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // Scenes are not shipped, so the level loaded is empty: only the scene's objects go.
        public static void LoadLevel(string name)
        {
            foreach (var gameObject in Engine.scene.ToArray())
                UnityEngine.Object.Destroy(gameObject);
            loadedLevelName = name;
        }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static int frame;

        public static void NewScene()
        {
            Application.LoadLevel(null);
            frame = 0;
            Input.held.Clear();
            Input.pressed.Clear();
            Input.down.Clear();
        }

        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
            Input.pressed.Add(key);
        }

        public static void Release(KeyCode key) => Input.held.Remove(key);

        // One frame of 0.02 s: Start once for each new script, then FixedUpdate, then Update.
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Input.down.Clear();
                Input.down.UnionWith(Input.pressed);
                Input.pressed.Clear();
                var behaviours = scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
                foreach (var behaviour in behaviours.Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                behaviours.ForEach(b => Call(b, "FixedUpdate"));
                behaviours.ForEach(b => Call(b, "Update"));
                frame++;
            }
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null && behaviour && behaviour.gameObject.activeSelf)
                method.Invoke(behaviour, null);
        }
    }
}
