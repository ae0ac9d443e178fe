// Stand-in for the Unity engine's player loop. The host (the example and the tests) registers scene builders, loads
// scenes and runs frames; the scripts get Unity's messages in Unity's order: Awake, OnEnable, Start before their first
// Update, Update each frame, coroutines, Invoke, OnDisable and OnDestroy. An exception in a script is logged in Errors,
// as Unity logs it, and the game goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation { internal MonoBehaviour owner; internal string method; internal float time; }

        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static bool loading;
        static bool inFrame;
        static string nextLevel;
        static int frameCount;

        public static readonly List<string> Errors = new List<string>();
        public static string LoadedLevel { get; private set; } = "";
        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.prefab); } }

        public static void Register(string scene, Action build) { scenes[scene] = build; }

        public static void Load(string scene)
        {
            Action build;
            if (!scenes.TryGetValue(scene, out build)) { Error("Level '" + scene + "' couldn't be loaded"); return; }
            foreach (GameObject root in objects.Where(g => !g.transform.parent && !g.kept).ToArray()) DestroyNow(root);
            LoadedLevel = scene;
            loading = true;
            try { build(); } finally { loading = false; }
            foreach (MonoBehaviour m in objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
                if (!m.awoken && m.gameObject.activeInHierarchy) Wake(m);
        }

        public static void Reset()
        {
            foreach (GameObject root in objects.Where(g => !g.transform.parent).ToArray()) DestroyNow(root);
            invokes.Clear(); coroutines.Clear(); destroys.Clear(); Errors.Clear();
            nextLevel = null;
            Time.timeScale = 1;
        }

        public static void Frame(float realSeconds)
        {
            Time.Advance(realSeconds);
            frameCount++;
            inFrame = true;
            MonoBehaviour[] live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.awoken).ToArray();
            foreach (MonoBehaviour m in live)
                if (!m.started && Runs(m))
                {
                    m.started = true;
                    IEnumerator routine = Call(m, "Start") as IEnumerator;
                    if (routine != null) StartCoroutine(m, routine);
                }
            foreach (MonoBehaviour m in live) if (m.started && Runs(m)) Call(m, "Update");
            Resume(false);
            foreach (Invocation i in invokes.Where(i => i.time <= Time.time).ToArray())
            {
                invokes.Remove(i);
                if (i.owner) Call(i.owner, i.method);
            }
            Resume(true);
            foreach (KeyValuePair<Object, float> d in destroys.Where(d => d.Value <= Time.time).ToArray())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
            Input.Clear();
            inFrame = false;
            if (nextLevel != null) { string level = nextLevel; nextLevel = null; Load(level); }
        }

        // for the host: an object of the scene by name, or by a path that starts at an object's name
        public static GameObject Find(string nameOrPath)
        {
            string[] path = nameOrPath.Split(new[] { '/' }, 2);
            Transform found = Objects.Where(g => g.name == path[0]).OrderBy(g => !g.activeInHierarchy)
                .Select(g => path.Length == 1 ? g.transform : g.transform.FindChild(path[1])).FirstOrDefault(t => t);
            return found ? found.gameObject : null;
        }

        public static string PathOf(Transform t) { return t.parent ? PathOf(t.parent) + "/" + t.name : t.name; }

        public static void Prefab(GameObject prefab) { prefab.prefab = true; }

        internal static void LoadLater(string scene) { nextLevel = scene; }
        static bool Runs(MonoBehaviour m) { return m && m.enabled && m.gameObject.activeInHierarchy; }

        internal static void Error(string message) { Errors.Add(message); }

        static void Error(Exception e)
        {
            Error(e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim());
        }

        internal static void Wake(MonoBehaviour m)
        {
            m.awoken = true;
            Call(m, "Awake");
            if (m && m.enabled && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
        }

        internal static void Activate(GameObject g, bool on)
        {
            if (loading) return;
            foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (on && !m.awoken) Wake(m);
                else if (on && m.enabled) Call(m, "OnEnable");
                else if (!on) { StopCoroutines(m); if (m.enabled && m.awoken) Call(m, "OnDisable"); }
            }
            foreach (Transform child in g.transform.children.ToArray())
                if (child.gameObject.active) Activate(child.gameObject, on);
        }

        internal static object Call(MonoBehaviour m, string name)
        {
            string key = m.GetType().FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
                for (Type t = m.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    methods[key] = method = t.GetMethod(name, Members | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return method == null ? null : Invoke(m, method, null);
        }

        static object Invoke(object target, MethodInfo method, object[] args)
        {
            try { return method.Invoke(method.IsStatic ? null : target, args); }
            catch (TargetInvocationException e) { Error(e.InnerException); return null; }
        }

        internal static bool Send(MonoBehaviour m, string name, object value)
        {
            foreach (MethodInfo method in m.GetType().GetMethods(Members | BindingFlags.Static).Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length))
            {
                ParameterInfo[] ps = method.GetParameters();
                object[] args = null;
                if (ps.Length > 1 || ps.Length == 1 && value == null && !ps[0].IsOptional) continue;
                if (ps.Length == 1)
                {
                    Type type = ps[0].ParameterType;
                    try { args = new[] { value == null ? ps[0].DefaultValue : type.IsInstanceOfType(value) ? value : Parse(value.ToString(), type) }; }
                    catch (Exception) { continue; }
                }
                IEnumerator routine = Invoke(m, method, args) as IEnumerator;
                if (routine != null) StartCoroutine(m, routine);
                return true;
            }
            return false;
        }

        // a host's argument: a number, a word, an enum value, or an object of the scene by name
        static object Parse(string value, Type type)
        {
            if (type.IsEnum) return Enum.Parse(type, value, true);
            if (!typeof(Object).IsAssignableFrom(type)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            GameObject g = Find(value);
            return type == typeof(GameObject) ? g : g.GetComponent(type) ?? throw new ArgumentException(value);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string method = null)
        {
            foreach (Coroutine c in coroutines) if (ReferenceEquals(c.owner, owner) && (method == null || c.method == method)) c.done = true;
        }

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && c.endOfFrame == endOfFrame && c.frame <= frameCount && c.time <= Time.time) Step(c);
            coroutines.RemoveAll(c => c.done);
        }

        static void Step(Coroutine c)
        {
            try { c.done = !c.routine.MoveNext(); }
            catch (Exception e) { c.done = true; Error(e); }
            if (c.done) return;
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.endOfFrame = c.routine.Current is WaitForEndOfFrame;
            c.frame = c.endOfFrame && inFrame ? frameCount : frameCount + 1;
            c.time = wait != null ? Time.time + wait.seconds : 0;
        }

        internal static void Destroy(Object obj, float delay)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void DestroyNow(Object obj)
        {
            GameObject g = obj as GameObject;
            if (!obj) return;
            if (!g) { Remove((Component)obj, ((Component)obj).gameObject.activeInHierarchy); return; }
            bool live = g.activeInHierarchy;
            foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
            foreach (Component c in g.components.ToArray()) Remove(c, live);
            g.destroyed = true;
            g.transform.SetParent(null);
            objects.Remove(g);
        }

        static void Remove(Component c, bool live)
        {
            MonoBehaviour m = c as MonoBehaviour;
            if (m)
            {
                StopCoroutines(m);
                if (live && m.enabled && m.awoken) Call(m, "OnDisable");
                if (m.awoken) Call(m, "OnDestroy");
            }
            c.destroyed = true;
            if (!(c is Transform)) c.gameObject.components.Remove(c);
        }

        internal static void Keep(Object obj)
        {
            Transform t = obj is GameObject ? ((GameObject)obj).transform : ((Component)obj).transform;
            while (t.parent) t = t.parent;
            t.gameObject.kept = true;
        }

        internal static T[] Find<T>() where T : Object
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.prefab = false;
            foreach (Component c in map.Values.OfType<Component>().ToArray()) Remap(c, map);
            if (copy.activeInHierarchy) Activate(copy, true);
            return copy;
        }

        static GameObject CopyTree(GameObject o, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(o.name) { tag = o.tag, active = o.active, prefab = o.prefab };
            map[o] = g;
            map[o.transform] = g.transform;
            g.transform.SetParent(parent);
            g.transform.localPosition = o.transform.localPosition;
            g.transform.localRotation = o.transform.localRotation;
            g.transform.localScale = o.transform.localScale;
            foreach (Component c in o.components.Skip(1))
            {
                Component k = (Component)c.Copy();
                k.gameObject = g;
                k.Copied();
                g.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in o.transform.children.ToArray()) CopyTree(child.gameObject, g.transform, map);
            return g;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Members | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    Object[] array = value as Object[];
                    Object mapped;
                    if (value is Object && map.TryGetValue((Object)value, out mapped)) f.SetValue(c, mapped);
                    if (array == null) continue;
                    array = (Object[])array.Clone();
                    for (int i = 0; i < array.Length; i++)
                        if (!ReferenceEquals(array[i], null) && map.TryGetValue(array[i], out mapped)) array[i] = mapped;
                    f.SetValue(c, array);
                }
        }
    }
}
