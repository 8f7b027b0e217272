// A stand-in for Unity's engine (not the engine): time, input (with the host's setters), screen,
// raycasts, logging, stored preferences and the audio volume.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> buttons = new HashSet<string>(), buttonsPressed = new HashSet<string>();
        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetButton(string name) => buttons.Contains(name);
        public static bool GetButtonDown(string name) => buttonsPressed.Contains(name);
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;

        // The host's part: what devices do in Unity.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key)) pressed.Add(key);
            if (!down) held.Remove(key);
        }
        public static void SetButton(string name, bool down) { if (down && buttons.Add(name)) buttonsPressed.Add(name); if (!down) buttons.Remove(name); }
        public static void SetAxis(string name, float value) => axes[name] = value;
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed, settable fields in this stub; in Unity they are read-only and report
        /// the current window size.
        /// </summary>
        public static int width = 800, height = 600;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            hit = default;
            if (ray.direction.sqrMagnitude == 0) return false;
            // Only box colliders are tested in this stub; Unity's raycast considers every kind of
            // 3D collider.
            foreach (BoxCollider box in Engine.Live<BoxCollider>())
                if (box.enabled && Enter(box, ray) is float d && d <= maxDistance && (hit.collider == null || d < hit.distance))
                    hit = new RaycastHit { collider = box, distance = d, point = ray.GetPoint(d) };
            return hit.collider != null;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity) =>
            Raycast(new Ray(origin, direction), out hit, maxDistance);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) =>
            Raycast(new Ray(origin, direction), out _, maxDistance);

        // Where the ray enters the box, or null when it misses or starts inside it.
        static float? Enter(BoxCollider box, Ray ray)
        {
            Vector3 min = box.transform.position + box.center - box.size / 2, max = min + box.size;
            float near = 0, far = float.PositiveInfinity;
            bool inside = true;
            for (int axis = 0; axis < 3; axis++)
            {
                float o = Get(ray.origin, axis), d = Get(ray.direction, axis), lo = Get(min, axis), hi = Get(max, axis);
                inside &= o > lo && o < hi;
                if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) return null; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return inside || near > far ? null : near;
        }

        internal static float Get(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which shows the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory in this stub; Unity's PlayerPrefs keep them on disk between
        /// runs.
        /// </summary>
        internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public static float GetFloat(string key) => floats.TryGetValue(key, out float v) ? v : 0;
        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
