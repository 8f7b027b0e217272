// A stand-in for Unity's engine (not the engine): the frame loop that calls the scripts, runs
// coroutines and destroys, and moves bodies, agents and box contacts. The host calls Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<bool, HashSet<(Component, Component)>> touching = new Dictionary<bool, HashSet<(Component, Component)>>();
        static float gathered;
        static int frame;

        public static void Reset()
        {
            objects.Clear(); destroys.Clear(); coroutines.Clear(); touching.Clear();
            gathered = 0; frame = 0;
            Time.time = Time.deltaTime = 0; Time.timeScale = 1;
            Input.held.Clear(); Input.pressed.Clear(); Input.axes.Clear(); Input.buttons.Clear(); Input.buttonsPressed.Clear();
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.floats.Clear();
            Screen.width = 800; Screen.height = 600;
            AudioListener.volume = 1;
        }

        public static void Step(float dt = 1 / 60f)
        {
            frame++;
            foreach (Component c in Live<Component>())
                if (!c.awoken && c.gameObject.activeInHierarchy) { c.awoken = true; if (c is MonoBehaviour mb) Call(mb, "Awake"); }
            foreach (MonoBehaviour mb in Live<MonoBehaviour>())
                if (!mb.started && Runs(mb)) { mb.started = true; Call(mb, "Start"); Call(mb, "Main"); }

            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            for (gathered += Time.deltaTime; gathered >= Time.fixedDeltaTime; gathered -= Time.fixedDeltaTime)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (MonoBehaviour mb in Live<MonoBehaviour>()) if (mb.started && Runs(mb)) Call(mb, "FixedUpdate");
                Move();
                Touch(false);
                Touch(true);
            }
            Time.deltaTime = dt * Time.timeScale;

            foreach (MonoBehaviour mb in Live<MonoBehaviour>()) if (mb.started && Runs(mb)) Call(mb, "Update");
            // Agents move in a straight line at speed toward their destination, with no mesh, path
            // or acceleration, unlike Unity's NavMeshAgent.
            foreach (NavMeshAgent agent in Live<NavMeshAgent>())
                if (agent.enabled && agent.destination is Vector3 target)
                {
                    Vector3 gap = target - agent.transform.position;
                    float step = agent.speed * Time.deltaTime;
                    agent.transform.position = gap.magnitude <= step ? target : agent.transform.position + gap.normalized * step;
                }

            foreach (Coroutine co in coroutines.ToList())
                if (co.owner.destroyed) coroutines.Remove(co);
                else if (co.frame < frame && Time.time + 1e-4f >= co.resumeAt) Advance(co);

            foreach (var entry in destroys.ToList())
                if (Time.time + 1e-4f >= entry.at) { destroys.Remove(entry); Remove(entry.obj); }
            Input.pressed.Clear(); Input.buttonsPressed.Clear();
        }

        static bool Runs(MonoBehaviour mb) => mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy;

        internal static List<T> Live<T>() where T : Component =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        // Calls the named method (public or not, with 0 or 1 parameter); one that returns an
        // IEnumerator runs as a coroutine. False when the behaviour has no such method. An
        // exception thrown by the script is logged and the frame goes on, as in Unity.
        internal static bool Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = mb.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            if (m == null) return false;
            object result;
            try { result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return true; }
            if (result is IEnumerator routine) StartCoroutine(mb, routine);
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (!more) { coroutines.Remove(co); return; }
            co.resumeAt = co.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            co.frame = frame;
            if (!coroutines.Contains(co)) coroutines.Add(co);
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                objects.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        static void Move()
        {
            float dt = Time.fixedDeltaTime;
            foreach (Rigidbody rb in Live<Rigidbody>())
            {
                // No gravity is applied here: only the forces added since the last step change
                // velocity, unlike Unity, where non-kinematic bodies fall by default.
                if (!rb.isKinematic) { rb.velocity += rb.force / rb.mass * dt; rb.transform.position += rb.velocity * dt; }
                rb.force = Vector3.zero;
            }
            foreach (Rigidbody2D rb in Live<Rigidbody2D>())
            {
                if (!rb.isKinematic) { rb.velocity += rb.force / rb.mass * dt; rb.transform.position += (Vector3)(rb.velocity * dt); }
                rb.force = default;
            }
        }

        // Overlapping boxes of one kind on different objects get the trigger or collision messages.
        static void Touch(bool flat)
        {
            // Contacts are tested on unrotated boxes only and never push bodies apart. They are
            // sent whether or not either object has a rigidbody, unlike Unity, which resolves the
            // contact and needs a rigidbody on one side.
            List<Component> boxes = flat
                ? Live<BoxCollider2D>().Where(b => b.enabled).Cast<Component>().ToList()
                : Live<BoxCollider>().Where(b => b.enabled).Cast<Component>().ToList();
            var now = new HashSet<(Component, Component)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
            if (!touching.TryGetValue(flat, out var before)) before = new HashSet<(Component, Component)>();
            foreach (var pair in now) Message(pair.Item1, pair.Item2, before.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in before)
                if (!now.Contains(pair) && !pair.Item1.destroyed && !pair.Item2.destroyed) Message(pair.Item1, pair.Item2, "Exit");
            touching[flat] = now;
        }

        static bool Overlap(Component a, Component b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            if (a is BoxCollider p && b is BoxCollider q)
            {
                d += p.center - q.center;
                Vector3 reach = (p.size + q.size) / 2;
                return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
            }
            Vector2 reach2 = (((BoxCollider2D)a).size + ((BoxCollider2D)b).size) / 2;
            return Math.Abs(d.x) < reach2.x && Math.Abs(d.y) < reach2.y;
        }

        static void Message(Component a, Component b, string phase)
        {
            bool trigger = a is Collider2D a2 ? a2.isTrigger || ((Collider2D)b).isTrigger : ((Collider)a).isTrigger || ((Collider)b).isTrigger;
            string name = (trigger ? "OnTrigger" : "OnCollision") + phase + (a is Collider2D ? "2D" : "");
            Send(a, b, name, trigger);
            Send(b, a, name, trigger);
        }

        static void Send(Component self, Component other, string name, bool trigger)
        {
            var contacts = new[] { new ContactPoint { point = (self.transform.position + other.transform.position) / 2 } };
            object arg = trigger ? other
                : other is Collider c ? new Collision { collider = c, contacts = contacts }
                : (object)new Collision2D { collider = (Collider2D)other, contacts = contacts };
            foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(mb, name, arg);
        }
    }
}
