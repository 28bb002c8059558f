// Stand-in for Unity's engine (not Unity's code): the player loop that the host steps frame by
// frame, coroutines, time, immediate-mode labels and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    /// <summary>
    /// Not Unity's API: the host calls Frame to run one frame, and Reset to start over.
    /// </summary>
    public static class Engine {
        class Routine {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public float until;
        }

        public static List<GameObject> roots = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int frameCount;

        /// <summary>
        /// Every object in the scenes, parents before children, inactive ones too.
        /// </summary>
        public static IEnumerable<GameObject> Objects(bool activeOnly = false) {
            Stack<GameObject> stack = new Stack<GameObject>(Enumerable.Reverse(roots.ToList()));
            while (stack.Count > 0) {
                GameObject go = stack.Pop();
                if (activeOnly && !go.activeSelf) continue;
                yield return go;
                for (int i = go.transform.children.Count - 1; i >= 0; i--) stack.Push(go.transform.children[i].gameObject);
            }
        }

        /// <summary>
        /// Awake for the components added since the last frame, then Start, Update, the
        /// coroutines' steps and OnGUI, for active objects only.
        /// </summary>
        public static void Frame(float deltaTime) {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> all = Objects(true).SelectMany(go => go.comps.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in all) {
                if (b.awoken || !b) continue;
                b.awoken = true;
                // Awake waits for the next Frame here, unlike Unity, which calls it during
                // AddComponent or Instantiate on an active object.
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in all) {
                if (b.started || !b || !b.enabled) continue;
                b.started = true;
                IEnumerator routine = Call(b, "Start") as IEnumerator;
                if (routine != null) StartCoroutine(b, routine);
            }
            foreach (MonoBehaviour b in all) {
                if (b && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
            }
            foreach (Routine r in routines.ToList()) {
                if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (frameCount >= r.frame && Time.time >= r.until) Step(r);
            }
            GUI.labels.Clear();
            foreach (MonoBehaviour b in all) {
                // OnGUI runs once a frame here; Unity can call it several times a frame, once per
                // GUI event.
                if (b && b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnGUI");
            }
        }

        public static void Reset() {
            foreach (GameObject go in roots.ToList()) Object.Destroy(go);
            routines.Clear();
            Time.time = 0;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r) {
            if (!r.steps.MoveNext()) {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.frame = frameCount + 1;
            r.until = wait == null ? 0 : Time.time + wait.seconds;
        }

        internal static MethodInfo Method(Type type, string name) {
            string key = type.FullName + "." + name;
            if (!methods.ContainsKey(key)) {
                methods[key] = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);
            }
            return methods[key];
        }

        static object Call(MonoBehaviour b, string name) {
            MethodInfo m = Method(b.GetType(), name);
            return m == null ? null : m.Invoke(b, null);
        }
    }

    public static class Time {
        static Stopwatch clock = Stopwatch.StartNew();
        public static float deltaTime;
        public static float time;

        public static float realtimeSinceStartup {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }
    }

    public class WaitForSeconds {
        internal float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>
    /// Keeps the labels of the last OnGUI for the host to print.
    /// </summary>
    public static class GUI {
        public static List<string> labels = new List<string>();

        /// <summary>
        /// The position is ignored and nothing is drawn, unlike Unity, where it places the label on
        /// screen.
        /// </summary>
        public static void Label(Rect position, string text) {
            labels.Add(text);
        }
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        /// <summary>Not Unity's API: the host's builder of each scene, by name.</summary>
        public static Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void LoadScene(string sceneName) {
            foreach (GameObject go in Engine.roots.ToList()) {
                if (!go.keep) Object.Destroy(go);
            }
            // The new scene is built at once here, whereas Unity finishes loading on the next
            // frame.
            builders[sceneName]();
        }
    }
}
