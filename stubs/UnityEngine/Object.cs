// Stand-in of the engine's object model (UnityEngine 4.x script API), not the engine: objects,
// components and the messages that the host (the example or the tests) sends to them, with no frame
// loop, physics or rendering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public class Object
  {
    internal bool destroyed;

    public virtual string name { get; set; }

    // False once destroyed, as the engine's objects test.
    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

    public static void Destroy(Object obj)
    {
      if (obj == null || obj.destroyed) return;
      // OnDestroy reaches the components first; after it the object gets no more messages.
      if (obj is GameObject go)
      {
        go.SendMessage("OnDestroy");
        foreach (var c in go.components) c.destroyed = true;
      }
      obj.destroyed = true;
    }

    public static void Destroy(Object obj, float t)
    {
      Time.Schedule(t, () => Destroy(obj));
    }

    // A copy of the GameObject and of its components' fields, at that position and rotation.
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
      var kaynak = (GameObject)original;
      var kopya = new GameObject(kaynak.name) { tag = kaynak.tag };
      kopya.transform.position = position;
      kopya.transform.rotation = rotation;
      foreach (var c in kaynak.components.Where(c => !(c is Transform)))
      {
        var yeni = (Component)c.MemberwiseClone();
        yeni.gameObject = kopya;
        kopya.components.Add(yeni);
      }
      return kopya;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public Transform transform => gameObject.transform;
    public Collider collider => gameObject.GetComponent<Collider>();
    public AudioSource audio => gameObject.GetComponent<AudioSource>();
    public Renderer renderer => gameObject.renderer;
  }

  public class Behaviour : Component
  {
    public bool enabled = true;
  }

  public class MonoBehaviour : Behaviour
  {
    // A message that returns IEnumerator runs as a coroutine: up to its first wait now, the rest
    // as game time passes, until its object is destroyed.
    internal static void Run(Component owner, IEnumerator routine)
    {
      if (owner.destroyed || !routine.MoveNext()) return;
      Time.Schedule(routine.Current is WaitForSeconds w ? w.seconds : 0, () => Run(owner, routine));
    }
  }

  public sealed class GameObject : Object
  {
    internal readonly List<Component> components = new List<Component>();
    public string tag = "Untagged";

    public GameObject(string name)
    {
      this.name = name;
      transform = AddComponent<Transform>();
    }

    public Transform transform { get; }
    public Renderer renderer => GetComponent<Renderer>();

    public T AddComponent<T>() where T : Component, new()
    {
      var c = new T { gameObject = this };
      components.Add(c);
      return c;
    }

    public T GetComponent<T>() where T : Component
    {
      return components.OfType<T>().FirstOrDefault();
    }

    // Calls the method of that name, private ones too, on each component, as the engine calls
    // Start, FixedUpdate, OnMouseDown, OnCollisionEnter, OnChunkDetach and the rest.
    public void SendMessage(string methodName, object value = null)
    {
      foreach (var c in components.ToArray())
      {
        if (c.destroyed) continue;
        var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m == null) continue;
        var args = m.GetParameters().Length == 0 ? null : new[] { value };
        if (m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
          MonoBehaviour.Run(c, routine);
      }
    }
  }

  public class Transform : Component
  {
    public Vector3 position;
    public Quaternion rotation = Quaternion.Euler(0, 0, 0);

    public Vector3 localPosition { get => position; set => position = value; }
    public Quaternion localRotation { get => rotation; set => rotation = value; }
    public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

    // Degrees from 0 to 360, in the engine's order: z, then x, then y.
    public Vector3 eulerAngles
    {
      get
      {
        var q = rotation;
        float x = (float)System.Math.Asin(System.Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1f, 1f));
        float y = (float)System.Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
        float z = (float)System.Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
        return new Vector3(Derece(x), Derece(y), Derece(z));
      }
      set => rotation = Quaternion.Euler(value.x, value.y, value.z);
    }

    static float Derece(float radyan)
    {
      float derece = radyan * 180 / (float)System.Math.PI % 360;
      return derece < 0 ? derece + 360 : derece;
    }

    public Vector3 TransformDirection(Vector3 direction)
    {
      return rotation * direction;
    }
  }
}
