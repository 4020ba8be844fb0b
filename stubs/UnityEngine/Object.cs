// Stand-in for the Unity engine: objects, components and scripts, with only the members that the
// game's scripts and the example call. Their messages are sent by Engine's frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Carried out at the end of the frame; asked again, the earliest time wins.</summary>
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

        /// <summary>An active copy in the scene, with copies of the original's components.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.MemberwiseClone();
                if (clone is MonoBehaviour m) m.awoken = m.started = false;
                copy.Attach(clone);
            }
            copy.transform.position = position;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>The new object belongs to the scene being built or played.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.StopCoroutines(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        /// <summary>As in Unity, only a component or an interface can be asked for.</summary>
        public T GetComponent<T>() => typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T).IsInterface
            ? components.OfType<T>().FirstOrDefault()
            : throw new System.ArgumentException("GetComponent requires that the requested component '" + typeof(T).Name + "' derives from MonoBehaviour or Component or is an interface.");

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>Runs the coroutine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Translate(Vector3 v) => position = new Vector3(position.x + v.x, position.y + v.y, position.z + v.z);

        public void Rotate(float x, float y, float z) =>
            eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
    }

    public class RectTransform : Transform { }

    /// <summary>A box of the given size around the object's position.</summary>
    public class Collider2D : Component
    {
        public Vector3 size;
    }
}
