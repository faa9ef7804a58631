// Stand-in for Unity: time, input, cursor, bodies (no physics), renderers (no drawing), the player loop.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime, time;
}

public enum KeyCode { Q, Space }

public static class Input
{
    internal static Dictionary<string, float> axes = new();
    internal static HashSet<string> held = new(), last = held;

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetButton(string buttonName) => held.Contains(buttonName);
    public static bool GetButtonUp(string buttonName) => last.Contains(buttonName) && !held.Contains(buttonName);
    public static bool GetKeyDown(KeyCode key) => Down(key.ToString());
    public static bool GetMouseButtonDown(int button) => Down("Mouse" + button);

    static bool Down(string name) => held.Contains(name) && !last.Contains(name);
}

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();
}

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;

    /// <summary>
    /// Force goes straight into velocity, with no mass or time step; Unity's AddForce is scaled by
    /// mass and applied over the physics step.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force;
    public void AddTorque(Vector3 torque) => angularVelocity += torque;
}

public class Renderer : Component
{
    public bool enabled = true;
    public Material[] materials = { new Material() };
}

public class Material
{
    Dictionary<string, Vector2> offsets = new();

    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class Collider : Component;

public class Collision
{
    public GameObject gameObject;
}

public static class PlayerLoop
{
    static HashSet<MonoBehaviour> started = new();

    public static void Frame(float deltaTime, Dictionary<string, float> axes, HashSet<string> held)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        Input.axes = axes;
        Input.last = Input.held;
        Input.held = held;
        // Only these three calls run; Unity would also run FixedUpdate.
        Call("Start");
        Call("Update");
        Call("LateUpdate");
        GameObject.DestroyDue();
    }

    static void Call(string methodName)
    {
        foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (behaviour.gameObject.live && (methodName == "Start" ? started.Add(behaviour) : started.Contains(behaviour)))
            {
                behaviour.Call(methodName);
            }
        }
    }
}
