// Stand-in for the Unity engine (UnityEngine.dll, Unity 4 names): objects, components, transforms.
// It keeps a scene in memory for a host that builds it in code; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = Engine.Clone(source, null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Remap(map);
            if (clone.live) Engine.Wake(clone);
            return map[original];
        }

        public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj, Engine.now + t));

        public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).keep = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool prefab, keep;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public Animation animation => GetComponent<Animation>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            comps.Add(transform);
            Engine.objects.Add(this);
        }

        /// <summary>Stand-in only: keeps this object and its children out of the scene, as a prefab asset.</summary>
        public GameObject MakePrefab()
        {
            prefab = true;
            return this;
        }

        internal bool inScene => !destroyed && (transform.up != null ? transform.up.gameObject.inScene : !prefab);
        internal bool activeInHierarchy => activeSelf && (transform.up == null || transform.up.gameObject.activeInHierarchy);
        internal bool live => inScene && activeInHierarchy;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            comps.Add(c);
            if (live) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => comps.FirstOrDefault(c => c.GetType().Name == type);

        /// <summary>
        /// Turning an object off calls nothing in this stub, unlike Unity, which calls OnDisable on
        /// its enabled behaviours; only a change that makes the object live wakes it.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && live) Engine.Wake(this);
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (var child in transform.children.ToList()) child.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }

        public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false);
        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true);

        /// <summary>
        /// Only an exact name match among live objects is found here; Unity also accepts a path
        /// with slashes through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.live && g.name == name);
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws;
        /// FindGameObjectsWithTag likewise gives an empty array where Unity throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.live && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        bool on = true;

        /// <summary>
        /// Setting false calls nothing in this stub, unlike Unity, which calls OnDisable.
        /// </summary>
        public bool enabled
        {
            get => on;
            set
            {
                bool was = on;
                on = value;
                if (value && !was && awoken && gameObject.live) Engine.Call(this, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.Start(this, routine);
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>A new parent keeps this transform where it is in the world; it then follows the parent.</summary>
        public Transform parent
        {
            get => up;
            set
            {
                var p = position;
                var r = rotation;
                up?.children.Remove(this);
                up = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => up == null ? localPosition : up.position + up.rotation * localPosition;
            set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
        }

        public Quaternion rotation
        {
            get => up == null ? localRotation : up.rotation * localRotation;
            set => localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
            position = position + (relativeTo == Space.World ? translation : rotation * translation);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator steps;
        internal object wait;
        internal int frame;
        internal double until;
    }

    public sealed class SerializeField : Attribute { }
}
