// Builds small scenes for the tests as the host does: objects, tags, components, input, frames,
// marks, near-equal vectors, Inspector wiring by name and presses.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    public static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0, bool active = true)
    {
        var go = new GameObject(name) { tag = tag, activeSelf = active };
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    public static T With<T>(this GameObject go) where T : Component, new() => go.AddComponent<T>();

    // A main camera at z -10 looking along +z, so the screen centre looks at (0, 0).
    public static Camera MainCamera(float x = 0, float y = 0) => Make("Main Camera", "MainCamera", x, y, -10).With<Camera>();

    // An object with a BoxCollider that a click can hit.
    public static GameObject Button(string tag, float x = 0, float y = 0)
    {
        GameObject go = Make(tag, tag, x, y);
        go.With<BoxCollider>();
        return go;
    }

    public static void PointAt(Vector3 world) => Input.mousePosition = Camera.main.WorldToScreenPoint(world);

    // Mouse0 pressed over the object for one frame, then released.
    public static void Click(GameObject target, float dt = 1 / 60f)
    {
        Press(target, dt);
        Input.SetKey(KeyCode.Mouse0, false);
    }

    public static void Run(int frames, float dt = 0.02f)
    {
        for (int i = 0; i < frames; i++) Engine.Step(dt);
    }

    public static Transform At(float x, float y, float z = 0) => Make("Mark", x: x, y: y, z: z).transform;

    public static void Near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 1e-3f, $"want {want}, got {got}");

    public static void Set(object o, string field, object value) => o.GetType().GetField(field).SetValue(o, value);

    // Mouse0 pressed over the object and still held after a frame of dt.
    public static void Press(GameObject target, float dt = 1 / 60f)
    {
        PointAt(target.transform.position);
        Input.SetKey(KeyCode.Mouse0, true);
        Engine.Step(dt);
    }

    public static void Release()
    {
        Input.SetKey(KeyCode.Mouse0, false);
        Engine.Step();
    }

    public static bool On<T>(GameObject go) where T : Behaviour => go.GetComponent<T>().enabled;
}
