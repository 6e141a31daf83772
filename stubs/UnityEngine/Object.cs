// Stand-in for the Unity engine, not Unity itself: its object model, as far as the game's scripts use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object is false and equal to null, as in Unity.
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(GameObject obj, float t = 0) => Engine.destroys.Add((obj, Time.time + t));

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = original.Copy(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // The copy is always activated, unlike Unity, where a clone of an inactive object
            // stays inactive; this is what brings the inactive prefabs that Scenes builds into
            // play.
            copy.SetActive(true);
            return copy;
        }

        public static T[] FindObjectsOfType<T>() where T : Component =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.parts.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> parts = new();
        public readonly Transform transform;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => parts.OfType<T>().ToArray();
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            parts.Add(c);
            if (c is MonoBehaviour) Wake();
            return c;
        }

        // Awake goes once to each script of this object and its children, when they are active.
        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (var m in parts.OfType<MonoBehaviour>().Where(m => !m.awake).ToList())
            {
                m.awake = true;
                Engine.Send(m, "Awake");
            }
            foreach (var child in transform.children.ToList()) child.gameObject.Wake();
        }

        // An inactive copy of this object, its children and its components' field values.
        internal GameObject Copy(Transform parent)
        {
            var g = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = false };
            g.transform.parent = parent;
            g.transform.localPosition = transform.localPosition;
            g.transform.rotation = transform.rotation;
            foreach (var c in parts.Where(c => c is not Transform))
            {
                var n = g.Add((Component)Activator.CreateInstance(c.GetType()));
                // Every instance field is copied, private ones included, unlike Unity, which
                // carries over only serialized fields.
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    if (t != typeof(MonoBehaviour))
                        foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(n, f.GetValue(c));
            }
            foreach (var child in transform.children) child.gameObject.Copy(g.transform);
            g.activeSelf = activeSelf;
            return g;
        }

        internal void Kill()
        {
            destroyed = true;
            all.Remove(this);
            foreach (var c in parts) c.destroyed = true;
            foreach (var child in transform.children) child.gameObject.Kill();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal Vector3 localPosition;
        internal readonly List<Transform> children = new();
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }
        public Vector3 position
        {
            // The parent's position is added unrotated and unscaled, unlike Unity, where a
            // parent's rotation and scale shape its children's positions.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }
        public Transform GetChild(int index) => children[index];
        public void Translate(Vector3 translation) => position += rotation * translation;
    }

    public class SerializeField : Attribute { }
}
