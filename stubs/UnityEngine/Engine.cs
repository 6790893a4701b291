// Stand-in for the Unity player loop: lifecycle messages, coroutines, Invoke, Destroy, Instantiate's copy, scene switches.
// The host drives it (Step/Run) and registers prefabs and scene builders; nothing here draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> destroyQueue = new List<(Object, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static int deferAwake, prefabMode;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        /// <summary>Every object in the scene, kept ones included, in the order they were made.</summary>
        public static GameObject[] Objects => all.ToArray();

        /// <summary>Builds a prefab: what build makes is an asset, never in the scene, never awakened, only copied.</summary>
        public static T Prefab<T>(Func<T> build) where T : Object
        {
            prefabMode++;
            try { return build(); } finally { prefabMode--; }
        }

        /// <summary>Makes objects as a scene file would: all of them are awakened together when build returns.</summary>
        public static void Build(Action build)
        {
            deferAwake++;
            try { build(); } finally { deferAwake--; }
            if (deferAwake == 0) foreach (GameObject go in all.ToArray()) if (go.activeInHierarchy) WakeObject(go);
        }

        /// <summary>Runs frames for that much real time, at whatever frame rate the scenes set meanwhile.</summary>
        public static void Run(float seconds)
        {
            double end = Time.unscaledTime + (double)seconds - 1e-4;
            while (Time.unscaledTime < end) Step();
        }

        public static void Step()
        {
            // Every frame lasts exactly 1/targetFrameRate seconds, or 1/60 when it is unset,
            // however long the frame really takes, whereas Unity measures elapsed time; at 30 fps
            // and timeScale 0.5, deltaTime is 1/30 × 0.5 ≈ 0.0167.
            float dt = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.unscaledTime += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            RunStarts();
            Time.fixedAccumulator += Time.deltaTime;
            while (Time.timeScale > 0 && Time.fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
            {
                Time.fixedAccumulator -= Time.fixedDeltaTime;
                float keep = Time.deltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
                Time.deltaTime = keep;
            }
            RunStarts();
            Broadcast("Update");
            foreach (var inv in invokes.Where(i => i.time <= Time.time).ToArray())
            {
                invokes.Remove(inv);
                if (inv.owner != null) Call(inv.owner, FindMethod(inv.owner.GetType(), inv.method, 0), null);
            }
            ResumeCoroutines(false);
            Broadcast("LateUpdate");
            ResumeCoroutines(true);
            DestroyDue();
            SceneManager.EndOfFrame();
            DestroyDue();
        }

        static void DestroyDue()
        {
            foreach (var d in destroyQueue.Where(d => d.time <= Time.time).ToArray())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.obj);
            }
        }

        /// <summary>Destroys every object, kept ones included, and clears the loop's state (between tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in all.ToArray()) if (go.transform.m_parent == null) DestroyNow(go);
            all.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear();
            deferAwake = prefabMode = 0;
            Time.Reset();
            Input.Reset();
            SceneManager.Reset();
            PlayerPrefs.Reload();
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            if (methods.TryGetValue((type, name, argCount), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && (argCount < 0 ? x.GetParameters().Length <= 1 : x.GetParameters().Length == argCount));
            return methods[(type, name, argCount)] = m;
        }

        internal static object Call(Component c, MethodInfo m, object[] args)
        {
            if (m == null) return null;
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("Exception in " + c.GetType().Name + "." + m.Name + ": " + e.InnerException);
                return null;
            }
        }

        static void Message(Component c, string name)
        {
            object r = Call(c, FindMethod(c.GetType(), name, 0), null);
            if (r is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
        }

        static void Broadcast(string name)
        {
            // Objects get each message in the order they were made, and components in their order
            // on the object, while Unity fixes no such order unless a script execution order is
            // set.
            foreach (GameObject go in all.ToArray())
                foreach (Component c in go.m_components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_started && mb.m_enabled && go.activeInHierarchy && !mb.m_destroyed && FindMethod(c.GetType(), name, 0) != null)
                        Message(mb, name);
        }

        static void RunStarts()
        {
            foreach (GameObject go in all.ToArray())
                foreach (Component c in go.m_components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_started && mb.m_enabled && go.activeInHierarchy && !mb.m_destroyed)
                    {
                        mb.m_started = true;
                        Message(mb, "Start");
                    }
        }

        internal static void Wake(Component c)
        {
            if (!c.m_awoken)
            {
                c.m_awoken = true;
                if (c is MonoBehaviour) Message(c, "Awake");
            }
            if (c is Behaviour b && b.m_enabled && !c.m_enabledNotified && c.m_go.activeInHierarchy && !c.m_destroyed) NotifyEnabled(b, true);
        }

        static void WakeObject(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray()) if (go.activeInHierarchy) Wake(c);
            foreach (Transform t in go.transform.m_children.ToArray()) if (t.gameObject.activeInHierarchy) WakeObject(t.gameObject);
        }

        internal static void NotifyEnabled(Behaviour b, bool on)
        {
            if (b.m_enabledNotified == on) return;
            b.m_enabledNotified = on;
            if (b is MonoBehaviour) Message(b, on ? "OnEnable" : "OnDisable");
        }

        internal static void Activate(GameObject go)
        {
            if (deferAwake == 0) WakeObject(go);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Transform t in go.transform.m_children.ToArray()) if (t.gameObject.activeInHierarchy) Deactivate(t.gameObject);
            foreach (Component c in go.m_components.ToArray())
            {
                if (c is Behaviour b && b.m_enabledNotified) NotifyEnabled(b, false);
                foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is Component comp)
            {
                if (comp is Behaviour b && b.m_enabledNotified) NotifyEnabled(b, false);
                if (comp.m_awoken && comp is MonoBehaviour) Message(comp, "OnDestroy");
                Forget(comp);
                comp.m_go.m_components.Remove(comp);
                return;
            }
            if (!(obj is GameObject go)) { obj.m_destroyed = true; return; }
            if (go.activeInHierarchy) Deactivate(go);
            DestroyTree(go);
            go.transform.m_parent?.m_children.Remove(go.transform);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (c.m_awoken && c is MonoBehaviour) Message(c, "OnDestroy");
                Forget(c);
            }
            foreach (Transform t in go.transform.m_children.ToArray()) DestroyTree(t.gameObject);
            go.m_destroyed = true;
            all.Remove(go);
        }

        static void Forget(Component c)
        {
            c.m_destroyed = true;
            foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
            invokes.RemoveAll(i => i.owner == c);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            while (!co.done && co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Exception in coroutine of " + co.owner.GetType().Name + ": " + e);
                    co.done = true;
                    break;
                }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) y = new Timer { until = Time.time + w.seconds };
                co.waitFor = y;
                return;
            }
            co.done = true;
        }

        sealed class Timer { public float until; }

        /// <summary>Resumes the coroutines whose wait is over: after Update, or at the frame's end for WaitForEndOfFrame.</summary>
        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                object w = co.waitFor;
                bool ready = endOfFrame ? w is WaitForEndOfFrame : w is Timer t ? Time.time >= t.until - 1e-5f
                    : w is Coroutine c ? c.done : w is AsyncOperation a ? a.isDone : !(w is WaitForEndOfFrame);
                if (ready) Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- Instantiate: copies the object tree, pointing references inside it at the copies ----
        internal static Object Instantiate(Object original, Transform parent)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            deferAwake++;
            GameObject copy;
            try
            {
                copy = CopyTree(src, map);
                copy.name = src.name + "(Clone)";
                foreach (var pair in map.ToArray()) if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
                if (parent != null) copy.transform.SetParent(parent, false);
            }
            finally { deferAwake--; }
            if (deferAwake == 0 && copy.activeInHierarchy) WakeObject(copy);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes)
            { tag = src.tag, layer = src.layer, m_active = src.m_active };
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_go = go;
                go.m_components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.m_children)
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.m_parent = go.transform;
                go.transform.m_children.Add(cc.transform);
            }
            return go;
        }

        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && Array.IndexOf(engineBases, t) < 0; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute)) && !(t == typeof(Transform) && f.FieldType == typeof(Transform)) && f.Name != "m_children")
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum || v is Type) return v;
            if (map.TryGetValue(v, out object mapped)) return mapped;
            if (v is Object) return v;
            // Delegates are copied as well, though Unity does not serialize them, and targets
            // inside the copied tree are moved to their copies.
            if (v is Delegate d)
                return Delegate.Combine(d.GetInvocationList().Select(x => x.Target != null && map.TryGetValue(x.Target, out object nt)
                    ? Delegate.CreateDelegate(x.GetType(), nt, x.Method) : x).ToArray());
            Type type = v.GetType();
            if (v is Array a)
            {
                Array na = Array.CreateInstance(type.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                return na;
            }
            // Generic collections such as Dictionary are deep-copied here, though Unity's
            // serializer skips dictionaries.
            if (!type.IsValueType && type.Namespace != "System.Collections.Generic" && type.Assembly != typeof(Engine).Assembly) return v;
            object n = type.IsValueType ? v : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            if (!type.IsValueType) map[v] = n;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(n, CopyValue(f.GetValue(v), map));
            return n;
        }
    }
}
