// Shared steps for the job tests: marks, near-equal vectors, Inspector wiring by name, presses.
using UnityEngine;
using Xunit;

static class Rig
{
    public static Transform At(float x, float y, float z = 0) => Scene.Make("Mark", x: x, y: y, z: z).transform;

    public static void Near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 1e-3f, $"want {want}, got {got}");

    public static void Set(object o, string field, object value) => o.GetType().GetField(field).SetValue(o, value);

    // Mouse0 pressed over the object and still held after a frame of dt.
    public static void Press(GameObject target, float dt = 1 / 60f)
    {
        Scene.PointAt(target.transform.position);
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
