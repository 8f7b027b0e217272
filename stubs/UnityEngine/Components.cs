// A stand-in for Unity's engine (not the engine): colliders, bodies, joints, camera, animation,
// line, particle and navigation components, and the UI text.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public ContactPoint[] contacts;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public ContactPoint[] contacts;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public float mass = 1;
        internal Vector3 force;
        public void AddForce(Vector3 f) => force += f;
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddRelativeForce(Vector3 f) => AddForce(transform.rotation * f);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float mass = 1;
        internal Vector2 force;
        public void AddForce(Vector2 f) => force += f;
        public void AddRelativeForce(Vector2 f) => AddForce(transform.rotation * (Vector3)f);
    }

    public class DistanceJoint2D : Behaviour
    {
        public float distance = 1;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (o.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        float PixelsPerUnit => Screen.height / (2 * orthographicSize);

        /// <summary>
        /// Rays are always computed as for an orthographic camera: with orthographicSize 5 and a
        /// screen height of 600, 60 pixels make one unit, and every ray runs parallel along
        /// forward. Unity uses the camera's own projection, perspective unless it is set
        /// orthographic, where rays spread out from the camera.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray(
            transform.position + (transform.right * (p.x - Screen.width / 2f) + transform.up * (p.y - Screen.height / 2f)) / PixelsPerUnit,
            transform.forward);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(Vector3.Dot(d, transform.right) * PixelsPerUnit + Screen.width / 2f,
                Vector3.Dot(d, transform.up) * PixelsPerUnit + Screen.height / 2f, Vector3.Dot(d, transform.forward));
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public class Animation : Behaviour
    {
        string playing;
        /// <summary>
        /// This stub only records the name and always returns true, unlike Unity, which returns
        /// false when no clip of that name exists.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
        public bool IsPlaying(string name) => playing == name;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        Vector3[] positions = new Vector3[2];
        public void SetVertexCount(int count) => System.Array.Resize(ref positions, count);
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }

    public class ParticleSystem : Component
    {
        MinMaxCurve rate;
        // As in Unity, the module is a handle: a rate set through any copy of it reaches the system.
        public EmissionModule emission => new EmissionModule { system = this };
        public struct EmissionModule
        {
            internal ParticleSystem system;
            public MinMaxCurve rate { get => system.rate; set => system.rate = value; }
        }
        public struct MinMaxCurve { public float constantMax; }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        internal Vector3? destination;
        /// <summary>
        /// Always returns true with no NavMesh at all, while Unity's agent fails without one.
        /// </summary>
        public bool SetDestination(Vector3 target) { destination = target; return true; }
        public Vector3 desiredVelocity =>
            destination is Vector3 d && (d - transform.position).sqrMagnitude > 0 ? (d - transform.position).normalized * speed : Vector3.zero;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
