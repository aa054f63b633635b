// Stand-in for the Unity engine (UnityEngine.dll): objects, components, their hierarchy and their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        internal Object Copy() => (Object)MemberwiseClone();

        public static void Destroy(Object obj) => PlayerLoop.pendingDestroy.Add(obj);

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static Object Instantiate(Object original) => PlayerLoop.Clone((GameObject)original);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = PlayerLoop.Clone((GameObject)original);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        public static Object[] FindObjectsOfType(Type type) => PlayerLoop.Live(type).ToArray();

        public static T[] FindObjectsOfType<T>() where T : Object => PlayerLoop.Live(typeof(T)).Cast<T>().ToArray();

        public static Object FindObjectOfType(Type type) => PlayerLoop.Live(type).FirstOrDefault();

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);

    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) PlayerLoop.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            List<GameObject> tree = Tree(true).Where(g => g.activeInHierarchy != value).ToList();
            active = value;
            foreach (GameObject g in tree.Where(g => g.activeInHierarchy == value))
            {
                if (value) PlayerLoop.Wake(g);
                else foreach (Behaviour b in g.components.OfType<Behaviour>().Where(b => b.awoken && b.enabled).ToList()) PlayerLoop.Call(b, "OnDisable");
            }
        }

        internal IEnumerable<GameObject> Tree(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject g in child.gameObject.Tree(includeInactive)) yield return g;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => Tree(includeInactive).SelectMany(g => g.components.OfType<T>()).ToArray();

        public T AddComponent<T>() where T : Component => (T)PlayerLoop.AddComponent(this, typeof(T));

        public void SendMessage(string methodName, object value) => PlayerLoop.Send(this, methodName, value);

        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root => parent == null ? this : parent.root;

        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
    }
}
