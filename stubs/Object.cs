// Stand-in for the Unity engine: UnityEngine.Object, GameObject, Component, Behaviour and
// Transform, as plain C# objects that the host (Host.cs) keeps in one scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags { None = 0, DontSave = 52 }

    public class Object
    {
        string m_Name;
        internal bool destroyed;

        public virtual string name { get => m_Name; set => m_Name = value; }
        public HideFlags hideFlags;

        /// <summary>A destroyed object tests false, as in Unity.</summary>
        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;

        public static void Destroy(Object obj, float t = 0f) => Host.Destroy(obj, t);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Host.Instantiate(original, position, rotation);

        public static T FindObjectOfType<T>() where T : Object
            => Host.Scene().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;

        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { go = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        /// <summary>In the scene: not destroyed and not part of a prefab that the host keeps.</summary>
        internal bool live => !destroyed && !transform.root.gameObject.prefab;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<GameObject> Hierarchy()
            => new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Hierarchy()));

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { go = this };
            components.Add(component);
            if (live && activeInHierarchy)
                Host.Awake(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (wasActive && !value)
                foreach (var b in Hierarchy().SelectMany(g => g.components).OfType<MonoBehaviour>())
                    b.routines.Clear();
            if (!wasActive && activeInHierarchy && live)
                Host.Awake(this);
        }

        /// <summary>Calls the named method on every enabled script of an active object.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy)
                return;
            // Disabled scripts are skipped here, unlike Unity, whose SendMessage also reaches
            // disabled scripts on an active object.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                if (b.enabled)
                    Host.Call(b, methodName, value);
        }

        public static GameObject Find(string name) => Host.Scene().FirstOrDefault(g => g.name == name);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Host.Scene().FirstOrDefault(g => g.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }

        public T GetComponent<T>() => go.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public sealed class Transform : Component
    {
        Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>World position: a child is offset by its parents' positions only.</summary>
        public Vector3 position
        {
            // Parents' rotation and scale are ignored here, and rotation is a plain field never
            // combined with a parent's, unlike Unity, where world position and rotation follow the
            // whole parent transform.
            get => m_Parent == null ? localPosition : m_Parent.position + localPosition;
            set => localPosition = m_Parent == null ? value : value - m_Parent.position;
        }

        public Transform parent { get => m_Parent; set => SetParent(value, true); }

        public Transform root => m_Parent == null ? this : m_Parent.root;

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            m_Parent?.children.Remove(this);
            m_Parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
                position = world;
        }
    }
}
