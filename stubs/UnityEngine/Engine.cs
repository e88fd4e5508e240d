// Stand-in for the Unity engine's player loop: it keeps the scene's objects, calls each script's
// messages by name (Awake, OnEnable, Start, Update, LateUpdate, OnTrigger*, OnDisable), runs
// coroutines and invokes, checks trigger overlaps, destroys and switches scenes. A host program
// registers the scene builders and calls Frame. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<Collider, int> colliderIds = new Dictionary<Collider, int>();
        static bool building;
        static string pendingScene;

        /// <summary>Seconds of real time that one frame stands for (50 frames a second).</summary>
        public static float FrameTime = 0.02f;
        public static int FrameCount { get; private set; }
        /// <summary>Where the engine's printed lines go: Debug.Log, the stand-ins' messages.</summary>
        public static Action<string> Output = Console.WriteLine;
        /// <summary>Exceptions that scripts threw; the engine logs them and goes on, as Unity does.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        public static string LoadedScene { get; private set; } = "";
        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }

        public static void RegisterScene(string name, Action build) { builders[name] = build; }

        /// <summary>Builds a scene now: objects made by the builder get Awake and OnEnable after it returns.</summary>
        public static void LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out Action build)) throw new ArgumentException("Scene '" + name + "' is not registered");
            foreach (GameObject go in objects.ToList())
                if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            contacts.RemoveWhere(p => !p.Item1 || !p.Item2);
            LoadedScene = name;
            building = true;
            try { build(); }
            finally { building = false; }
            List<MonoBehaviour> woken = pendingAwake.ToList();
            pendingAwake.Clear();
            foreach (MonoBehaviour mb in woken) Wake(mb);
        }

        /// <summary>Clears every object, timer and setting held in memory (a fresh launch, for tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) { go.keepOnLoad = false; DestroyNow(go); }
            objects.Clear(); destroys.Clear(); invokes.Clear(); contacts.Clear(); pendingAwake.Clear(); Errors.Clear();
            pendingScene = null; QuitRequested = false; LoadedScene = ""; FrameCount = 0;
            Time.Reset(); Input.Clear(); AudioListener.volume = 1f; Application.pending = null;
        }

        public static void Frame()
        {
            FrameCount++;
            Time.Advance(FrameTime);
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started && mb.isActiveAndEnabled) Call(mb, "Update");
            foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList())
            {
                invokes.Remove(inv);
                if (inv.owner) Call(inv.owner, inv.method);
            }
            foreach (MonoBehaviour mb in Behaviours())
                foreach (Coroutine c in mb.coroutines.ToList())
                    if (!c.done && Ready(c) && mb.gameObject.activeInHierarchy) Step(c);
            foreach (MonoBehaviour mb in Behaviours())
            {
                mb.coroutines.RemoveAll(c => c.done);
                if (mb.started && mb.isActiveAndEnabled) Call(mb, "LateUpdate");
            }
            // Trigger messages are sent here, after coroutines and LateUpdate. Unity sends them in
            // its physics step, before Update.
            CheckTriggers();
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            Input.EndFrame();
            Application.Progress();
            if (pendingScene != null)
            {
                string next = pendingScene;
                pendingScene = null;
                LoadScene(next);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(c => !c.destroyed).ToList();
        }

        internal static void SwitchScene(string name) { pendingScene = name; }

        /// <summary>Takes an object out of the scene, as a prefab asset: it is not found or run, only copied.</summary>
        public static void MakePrefab(GameObject go) { go.isPrefab = true; }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static GameObject Find(string name)
        {
            return objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (building) pendingAwake.Add(mb);
            else if (mb.gameObject.activeInHierarchy) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) { if (!building) Wake(mb); }
                else
                {
                    if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                    mb.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a script's message by name, as the engine does; a returned IEnumerator runs as a coroutine.</summary>
        public static void Call(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (TargetInvocationException ex) { Fault(ex.InnerException); }
        }

        internal static void Fault(Exception ex)
        {
            Errors.Add(ex);
            Output(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Output("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = name };
            owner.coroutines.Add(c);
            Step(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            return c.resumeFrame <= FrameCount && c.resumeAt <= Time.time;
        }

        static void Step(Coroutine c)
        {
            c.resumeAt = 0;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception ex) { Fault(ex); c.done = true; return; }
            if (!more) { c.done = true; return; }
            c.resumeFrame = FrameCount + 1;
            // Any yielded value other than WaitForSeconds waits exactly one frame. So yielding a
            // Coroutine or a nested IEnumerator does not wait for it to finish, as it would in
            // Unity.
            if (c.routine.Current is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
        }

        internal static void Invoke(MonoBehaviour mb, string method, float time) { invokes.Add((mb, method, Time.time + time)); }
        internal static void CancelInvoke(MonoBehaviour mb, string method) { invokes.RemoveAll(i => i.owner == mb && (method == null || i.method == method)); }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj) destroys.Add((obj, Time.time + t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList()) DestroyNow(c);
                go.transform.SetParent(null);
                go.destroyed = true;
                objects.Remove(go);
                return;
            }
            Component comp = (Component)obj;
            if (comp is MonoBehaviour mb)
            {
                if (mb.awoken && mb.isActiveAndEnabled) Call(mb, "OnDisable");
                // OnDestroy runs even for a script whose object was never active and so never got
                // Awake. Unity calls OnDestroy only on objects that have been active.
                Call(mb, "OnDestroy");
                mb.StopAllCoroutines();
                invokes.RemoveAll(i => i.owner == mb);
            }
            if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
            comp.destroyed = true;
        }

        /// <summary>Copies a GameObject with its children and components; references inside the copy point at the copy.</summary>
        internal static Object Clone(Object original, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = CloneTree(source, map, parent, true);
            // Only fields that hold an Object directly are redirected to the copy. References
            // inside lists or arrays still point at the original's objects, unlike in Unity.
            foreach (Component c in map.Values.OfType<Component>())
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
            foreach (Component c in map.Values.OfType<Component>()) Added(c);
            return original is GameObject ? copy : map[original];
        }

        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, Transform parent, bool top)
        {
            GameObject copy = new GameObject(top ? source.name + "(Clone)" : source.name);
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                // This is a shallow member-wise copy: every field, private or public, is copied,
                // and lists, arrays and other references are shared with the original. Unity
                // copies serialized fields by value and leaves non-serialized ones at their
                // defaults.
                Component cc = (Component)memberwise.Invoke(c, null);
                if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; mb.coroutines = new List<Coroutine>(); }
                map[c] = copy.Attach(cc);
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, map, copy.transform, false);
            return copy;
        }

        static int ColliderId(Collider c)
        {
            if (!colliderIds.TryGetValue(c, out int id)) colliderIds[c] = id = colliderIds.Count;
            return id;
        }

        static void CheckTriggers()
        {
            List<Collider> live = objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    // Here any overlap involving a trigger counts. Unity sends trigger messages
                    // only when at least one collider of the pair has a Rigidbody.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    if (ColliderId(a) > ColliderId(b)) (a, b) = (b, a);
                    now.Add((a, b));
                }
            foreach (var pair in now)
                Touch(pair, contacts.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in contacts.Where(p => !now.Contains(p)).ToList())
                if (pair.Item1 && pair.Item2) Touch(pair, "OnTriggerExit");
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Touch((Collider a, Collider b) pair, string message)
        {
            foreach (MonoBehaviour mb in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (pair.a && pair.b) Call(mb, message, pair.b);
            foreach (MonoBehaviour mb in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (pair.a && pair.b) Call(mb, message, pair.a);
        }
    }
}
