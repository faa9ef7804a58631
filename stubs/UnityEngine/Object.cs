// Stand-in for Unity: the objects of the open scene, their components and transforms.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Only a GameObject can be destroyed here, and with t of 0 it leaves the scene at once. Unity
    /// also destroys components and delays removal until after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj, float t = 0)
    {
        ((GameObject)obj).due = Time.time + t;
        GameObject.DestroyDue();
    }

    public static T[] FindObjectsOfType<T>() where T : Object =>
        GameObject.scene.Where(g => g.live).SelectMany(g => g.components).OfType<T>().ToArray();

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = Instantiate(original, null, true);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    // Positions are kept in world space.
    public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays) =>
        Copy(original, parent, original.name + "(Clone)");

    static GameObject Copy(GameObject original, Transform parent, string name)
    {
        GameObject copy = (GameObject)original.MemberwiseClone();
        copy.name = name;
        GameObject.scene.Add(copy);
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.parent = parent;
        GameObject.scene.Where(g => g.transform.parent == original.transform).ToList().ForEach(child => Copy(child, copy.transform, child.name));
        return copy;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    internal float due = float.MaxValue;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
        AddComponent<Transform>();
    }

    public bool activeSelf { get; private set; } = true;
    public Transform transform => GetComponent<Transform>();
    internal bool live => activeSelf && scene.Contains(this) && (transform.parent?.gameObject.live ?? true);

    internal static void DestroyDue() => scene.RemoveAll(g => g.due <= Time.time);

    public static GameObject Find(string name) => scene.Find(g => g.name == name && g.live);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type componentType)
    {
        Component component = (Component)Activator.CreateInstance(componentType);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// A missing method is skipped silently; Unity logs an error when no receiver has it.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
        components.OfType<MonoBehaviour>().ToList().ForEach(behaviour => behaviour.Call(methodName, value));
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal void Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Transform parent;
    /// <summary>
    /// This is a plain field, so moving a parent leaves its children where they are, unlike Unity's
    /// world position.
    /// </summary>
    public Vector3 position;
    public Quaternion rotation;

    public Vector3 eulerAngles
    {
        get => rotation.eulerAngles;
        set => rotation = Quaternion.Euler(value);
    }

    public Vector3 forward => rotation * Vector3.forward;
    public Vector3 right => rotation * Vector3.right;
    public Vector3 up => rotation * Vector3.up;

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        position = point + Quaternion.Rotate(position - point, axis, angle);
        rotation = Quaternion.LookRotation(Quaternion.Rotate(forward, axis, angle), Quaternion.Rotate(up, axis, angle));
    }
}
