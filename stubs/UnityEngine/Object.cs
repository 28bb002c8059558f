// Stand-in for Unity's engine (not Unity's code): the scene graph of objects, components and
// transforms, with only the members that the game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) {
            return o != null && !o.destroyed;
        }

        public static void Destroy(Object o) {
            // Destruction is immediate here; Unity marks the object and destroys it after the
            // current frame's updates.
            if (o is GameObject) {
                ((GameObject)o).Kill();
            } else if (o is Component) {
                ((Component)o).gameObject.comps.Remove((Component)o);
                o.destroyed = true;
            }
        }

        /// <summary>
        /// A component argument throws an invalid cast here, unlike Unity, which accepts it and
        /// keeps the component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) {
            ((GameObject)o).keep = true;
        }

        /// <summary>
        /// Copies the object's GameObject with its children and components; references inside
        /// the copy, listeners' targets included, point into the copy.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject src = original as GameObject ?? ((Component)(Object)original).gameObject;
            src.Clone(map, null).name = src.name + "(Clone)";
            // Unity copies only serialized fields and drops listeners added at run time. Here
            // every field is shallow-copied, so lists and other non-Object references stay shared
            // with the original, and runtime listeners are kept and retargeted.
            foreach (Object copy in map.Values.ToList()) {
                if (!(copy is Component)) continue;
                for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType) {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        object v = f.GetValue(copy);
                        Object o = v as Object;
                        if (o != null && map.ContainsKey(o)) {
                            f.SetValue(copy, map[o]);
                        } else if (v is Object[]) {
                            Array a = (Array)((Array)v).Clone();
                            for (int i = 0; i < a.Length; i++) {
                                Object e = (Object)a.GetValue(i);
                                if (e != null && map.ContainsKey(e)) a.SetValue(map[e], i);
                            }
                            f.SetValue(copy, a);
                        } else if (v is Events.UnityEvent) {
                            f.SetValue(copy, ((Events.UnityEvent)v).Copy(map));
                        }
                    }
                }
            }
            return (T)map[original];
        }
    }

    public class GameObject : Object {
        internal List<Component> comps = new List<Component>();
        internal bool keep;
        bool active = true;
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            // New objects get a RectTransform here, where Unity gives a plain Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            comps.Add(transform);
            Engine.roots.Add(this);
        }

        public GameObject gameObject {
            get { return this; }
        }

        public bool activeSelf {
            get { return active; }
        }

        public bool activeInHierarchy {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) {
            // Only the flag changes; Unity also runs OnEnable or OnDisable, and Awake on first
            // activation.
            active = value;
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type) {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            comps.Add(c);
            return c;
        }

        public T GetComponent<T>() {
            return comps.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method on every MonoBehaviour here, passing null for any parameter.
        /// </summary>
        public void SendMessage(string methodName) {
            foreach (MonoBehaviour b in comps.OfType<MonoBehaviour>().ToList()) {
                MethodInfo m = Engine.Method(b.GetType(), methodName);
                // With no receiver nothing happens here, whereas Unity by default logs an error.
                if (m != null) m.Invoke(b, new object[m.GetParameters().Length]);
            }
        }

        internal void Kill() {
            destroyed = true;
            foreach (Component c in comps) c.destroyed = true;
            foreach (Transform child in transform.children.ToList()) child.gameObject.Kill();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Engine.roots.Remove(this);
        }

        internal GameObject Clone(Dictionary<Object, Object> map, Transform parent) {
            GameObject go = new GameObject(name);
            go.active = active;
            map[this] = go;
            map[transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = transform.localPosition;
            go.transform.localRotation = transform.localRotation;
            go.transform.localScale = transform.localScale;
            ((RectTransform)go.transform).sizeDelta = ((RectTransform)transform).sizeDelta;
            foreach (Component c in comps) {
                if (c is Transform) continue;
                Component k = c.Copy();
                k.gameObject = go;
                go.comps.Add(k);
                map[c] = k;
            }
            foreach (Transform child in transform.children) child.gameObject.Clone(map, go.transform);
            return go;
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public override string name {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy() {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;

        public void StartCoroutine(System.Collections.IEnumerator routine) {
            Engine.StartCoroutine(this, routine);
        }

        internal override Component Copy() {
            MonoBehaviour b = (MonoBehaviour)base.Copy();
            b.awoken = b.started = false;
            return b;
        }
    }

    /// <summary>
    /// Local position, rotation and scale under the parent; position composes the parents'.
    /// </summary>
    public class Transform : Component {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent {
            get { return parentTransform; }
            set {
                if (parentTransform != null) parentTransform.children.Remove(this);
                else Engine.roots.Remove(gameObject);
                // Local position, rotation and scale are kept, so the world pose moves; Unity's
                // parent setter keeps the world pose instead.
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else Engine.roots.Add(gameObject);
            }
        }

        public Vector3 position {
            get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
        }

        public Vector3 up {
            get { return rotation * Vector3.up; }
        }

        public Vector3 TransformPoint(Vector3 p) {
            return position + rotation * Vector3.Scale(Scale(), p);
        }

        public Vector3 InverseTransformPoint(Vector3 p) {
            Vector3 s = Scale();
            Vector3 q = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(q.x / s.x, q.y / s.y, q.z / s.z);
        }

        Vector3 Scale() {
            return parent == null ? localScale : Vector3.Scale(parent.Scale(), localScale);
        }

        public void Translate(Vector3 translation) {
            position += rotation * translation;
        }

        public void Rotate(Vector3 axis, float angle) {
            localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        }

        public Transform FindChild(string name) {
            // Only direct children are matched, by exact name; Unity's lookup also follows paths
            // such as a/b.
            return children.FirstOrDefault(c => c.name == name);
        }
    }

    public class RectTransform : Transform {
        public Vector2 sizeDelta;
    }
}
