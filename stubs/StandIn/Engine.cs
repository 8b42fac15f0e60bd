// Stand-in for the Unity engine's player loop: it keeps the live objects, sends the lifecycle
// messages, runs frames, coroutines, invokes and scene loads. The example host and the tests drive
// it (RunFrames); Unity itself cannot run here. Written for this project from what its scripts need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<CoroutineRunner> coroutines = new List<CoroutineRunner>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly HashSet<string> reported = new HashSet<string>();

        /// <summary>Every exception a script threw during a message, as Unity would log it.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>The scenes of the build, by build index.</summary>
        public static readonly List<string> BuildScenes = new List<string> { "MENU", "CARRER", "CLIMB", "RACING", "RALLY", "PARKING", "TRAFFIC", "SNOW_ISLAND" };

        internal static string activeScene = "MENU";
        internal static readonly List<string> loadedScenes = new List<string> { "MENU" };
        internal static string loadingScene;
        internal static readonly List<(string name, LoadSceneMode mode, AsyncOperation op)> pendingLoads = new List<(string, LoadSceneMode, AsyncOperation)>();
        internal static string SceneForNewObjects => loadingScene ?? activeScene;

        /// <summary>Drops every object, coroutine, invoke and pending load; time restarts; scene 0 is active.</summary>
        public static void Reset()
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); pendingLoads.Clear();
            Errors.Clear(); reported.Clear();
            activeScene = BuildScenes[0];
            loadedScenes.Clear(); loadedScenes.Add(activeScene);
            loadingScene = null;
            SceneManager.ClearHandlers();
            Time.Reset();
            Input.Reset();
            Application.quitRequested = false;
        }

        /// <summary>Runs n frames of dt seconds each (scaled by Time.timeScale).</summary>
        public static void RunFrames(int n, float dt = 1f / 30f)
        {
            for (int i = 0; i < n; i++) Step(dt);
        }

        public static void Step(float dt)
        {
            ProcessLoads();
            Time.Advance(dt);
            foreach (var mb in Behaviours())
                if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    mb.started = true;
                    CallMessage(mb, "Start", null, false);
                }
            // FixedUpdate runs exactly once per frame here, after Update's Start pass and with the
            // same frame step, unlike Unity, which runs it on its own fixed timestep, zero or
            // several times in one frame.
            Broadcast("FixedUpdate");
            Broadcast("Update");
            RunInvokes();
            RunCoroutines(false);
            Broadcast("LateUpdate");
            RunCoroutines(true);
            var due = destroyQueue.Where(d => d.at <= Time.time).ToList();
            foreach (var d in due) { destroyQueue.Remove(d); DestroyNow(d.obj); }
            ProcessLoads();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb) yield return mb;
        }

        static void Broadcast(string message)
        {
            foreach (var mb in Behaviours())
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled)
                    CallMessage(mb, message, null, false);
        }

        // ---- objects -------------------------------------------------------------------------
        internal static void Register(GameObject go) { if (!objects.Contains(go)) objects.Add(go); }
        internal static IEnumerable<GameObject> LiveObjects() => objects.Where(g => !g.destroyed).ToArray();

        internal static bool IsStandInType(Type t) =>
            t.Assembly == typeof(Engine).Assembly && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (var c in go.transform.children.ToArray())
                foreach (var g in Tree(c.gameObject)) yield return g;
        }

        internal static Dictionary<GameObject, bool> ActiveStates(GameObject root) => Tree(root).ToDictionary(g => g, g => g.activeInHierarchy);

        internal static void ApplyActiveChange(GameObject root, Dictionary<GameObject, bool> before)
        {
            foreach (var go in Tree(root).ToArray())
            {
                bool was = before.TryGetValue(go, out var b) && b;
                bool now = go.activeInHierarchy;
                if (was == now) continue;
                foreach (var c in go.components.ToArray())
                {
                    if (c is AudioSource audio && !now) audio.Stop();   // a source falls silent with its object
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    if (now) Wake(mb);
                    else
                    {
                        coroutines.RemoveAll(r => r.owner == mb);
                        Disable(mb);
                    }
                }
            }
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.gameObject.activeInHierarchy || mb.destroyed) return;
            if (!mb.awoken) { mb.awoken = true; CallMessage(mb, "Awake", null, false); }
            if (mb.enabled && !mb.enabledNotified && mb.gameObject.activeInHierarchy && !mb.destroyed)
            {
                mb.enabledNotified = true;
                CallMessage(mb, "OnEnable", null, false);
            }
        }

        /// <summary>OnDisable, once, for a behaviour that was told OnEnable.</summary>
        static void Disable(MonoBehaviour mb)
        {
            if (!mb.enabledNotified) return;
            mb.enabledNotified = false;
            CallMessage(mb, "OnDisable", null, false);
        }

        internal static void OnComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb) Wake(mb);
        }

        internal static void OnEnabledChanged(Behaviour b)
        {
            // A source stops when disabled and, set to play on awake, plays its clip when enabled.
            if (b is AudioSource audio && audio.gameObject.activeInHierarchy) { if (!audio.enabled) audio.Stop(); else if (audio.playOnAwake) audio.Play(); }
            if (!(b is MonoBehaviour mb) || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled) Wake(mb);
            else Disable(mb);
        }

        internal static void QueueDestroy(Object obj, float t) => destroyQueue.Add((obj, t <= 0f ? float.MinValue : Time.time + t));

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Tree(go).Reverse().ToArray())
                {
                    foreach (var c in g.components.ToArray()) DestroyComponent(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component comp)
            {
                // Destroying a Transform destroys its whole game object here, unlike Unity, which
                // refuses to destroy a Transform component and logs an error asking for the game
                // object to be destroyed instead.
                if (comp is Transform) { DestroyNow(comp.gameObject); return; }
                DestroyComponent(comp);
                comp.gameObject.components.Remove(comp);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && !mb.destroyed)
            {
                Disable(mb);
                if (mb.awoken) CallMessage(mb, "OnDestroy", null, false);
                coroutines.RemoveAll(r => r.owner == mb);
                invokes.RemoveAll(i => i.owner == mb);
            }
            c.destroyed = true;
        }

        // ---- instantiate ---------------------------------------------------------------------
        internal static Object Clone(Object original, Vector3? pos, Quaternion? rot, Transform parent)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) { var o = original.CloneObject(); o.destroyed = false; return o; }
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Value is Component cc && !(cc is Transform)) Remap(cc, map);
            if (parent != null) { copy.transform.SetParentRaw(parent); }
            if (pos.HasValue) { copy.transform.position = pos.Value; copy.transform.rotation = rot ?? Quaternion.identity; }
            foreach (var g in Tree(copy)) Register(g);
            ApplyActiveChange(copy, new Dictionary<GameObject, bool>());
            return original is GameObject ? copy : map[original];
        }

        static GameObject CloneTree(GameObject go, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(go.name, false) { tag = go.tag, layer = go.layer };
            copy.activeSelfFlag = go.activeSelfFlag;
            copy.blank = go.blank;
            copy.transform.localPosition = go.transform.localPosition;
            copy.transform.localRotation = go.transform.localRotation;
            copy.transform.localScale = go.transform.localScale;
            map[go] = copy; map[go.transform] = copy.transform;
            foreach (var c in go.components)
            {
                if (c is Transform || c.destroyed) continue;
                var cc = (Component)c.CloneObject();
                if (cc is MonoBehaviour mb) { mb.awoken = mb.started = mb.enabledNotified = false; }
                copy.AttachComponent(cc);
                map[c] = cc;
            }
            foreach (var child in go.transform.children)
                CloneTree(child.gameObject, map).transform.SetParentRaw(copy.transform);
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    // Only references held directly in a field or in an array are redirected into
                    // the copy; a List or a field inside a nested serializable class keeps
                    // pointing at the original's objects, unlike Unity's Instantiate, which remaps
                    // those references too.
                    if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(c, m);
                    else if (v is Array a && !f.IsInitOnly)
                    {
                        var na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out var me)) na.SetValue(me, i);
                        f.SetValue(c, na);
                    }
                }
        }

        // ---- messages ------------------------------------------------------------------------
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (methodCache.TryGetValue(key, out var cached)) return cached;
            MethodInfo found = null;
            for (var t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methodCache[key] = found;
        }

        /// <summary>Calls a message method by name (with or without its one argument); true when one was found.</summary>
        internal static bool CallMessage(MonoBehaviour mb, string name, object arg, bool withArg)
        {
            MethodInfo m = withArg ? FindMethod(mb.GetType(), name, 1) : null;
            object[] args = null;
            if (m != null) args = new[] { arg };
            else m = FindMethod(mb.GetType(), name, 0);
            if (m == null) return false;
            try
            {
                var result = m.Invoke(mb, args);
                // Any message method that returns IEnumerator is started as a coroutine on every
                // call, Update included, unlike Unity, which runs only some messages such as Start
                // as coroutines and rejects an Update that is one.
                if (result is IEnumerator e) StartCoroutine(mb, e, name);
            }
            catch (TargetInvocationException ex) { Report(mb, name, ex.InnerException ?? ex); }
            catch (ArgumentException ex) { Report(mb, name, ex); }
            return true;
        }

        internal static void Report(Object where, string what, Exception ex)
        {
            Errors.Add(ex);
            string key = where?.GetType().Name + "." + what + ":" + ex.GetType().Name;
            // Every exception is kept in Errors, but the console line is printed only the first
            // time a given script type, message and exception type meet, unlike Unity, which logs
            // each occurrence.
            if (reported.Add(key)) Console.Error.WriteLine("[engine] " + key + " " + ex.Message);
        }

        // ---- invokes -------------------------------------------------------------------------
        class InvokeEntry { public MonoBehaviour owner; public string name; public float at, rate; }

        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate) =>
            invokes.Add(new InvokeEntry { owner = mb, name = name, at = Time.time + time, rate = rate });
        internal static void CancelInvoke(MonoBehaviour mb, string name) => invokes.RemoveAll(i => i.owner == mb && (name == null || i.name == name));
        internal static bool IsInvoking(MonoBehaviour mb, string name) => invokes.Any(i => i.owner == mb && (name == null || i.name == name));

        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                if (i.at > Time.time || !invokes.Contains(i)) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.rate < 0f) invokes.Remove(i); else i.at += Math.Max(i.rate, 0.0001f);
                CallMessage(i.owner, i.name, null, false);
            }
        }

        // ---- coroutines ----------------------------------------------------------------------
        class CoroutineRunner
        {
            public MonoBehaviour owner; public string method; public IEnumerator root; public Coroutine handle;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object wait; public float resumeAt; public bool done;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method = null)
        {
            if (routine == null) return null;
            var r = new CoroutineRunner { owner = mb, method = method, root = routine, handle = new Coroutine() };
            r.stack.Push(routine);
            if (!mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return r.handle;
            }
            coroutines.Add(r);
            Advance(r);
            return r.handle;
        }

        internal static void StopCoroutine(MonoBehaviour mb, object which)
        {
            foreach (var r in coroutines.Where(r => r.owner == mb && (ReferenceEquals(r.handle, which) || ReferenceEquals(r.root, which) || (which is string s && r.method == s))).ToArray())
                Finish(r);
        }
        internal static void StopAllCoroutines(MonoBehaviour mb) { foreach (var r in coroutines.Where(r => r.owner == mb).ToArray()) Finish(r); }

        static void Finish(CoroutineRunner r) { r.done = true; r.handle.done = true; coroutines.Remove(r); }

        static void Advance(CoroutineRunner r)
        {
            while (r.stack.Count > 0)
            {
                bool more;
                try { more = r.stack.Peek().MoveNext(); }
                catch (Exception ex) { Report(r.owner, r.method ?? "coroutine", ex); Finish(r); return; }
                if (!more) { r.stack.Pop(); continue; }
                var cur = r.stack.Peek().Current;
                if (cur is IEnumerator nested && !(cur is CustomYieldInstruction)) { r.stack.Push(nested); continue; }
                r.wait = cur;
                if (cur is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
                if (cur is WaitForSecondsRealtime wr) wr.Begin();
                return;
            }
            Finish(r);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var r in coroutines.ToArray())
            {
                if (r.done || !coroutines.Contains(r)) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { Finish(r); continue; }
                bool ready;
                switch (r.wait)
                {
                    case WaitForEndOfFrame _: ready = endOfFrame; break;
                    case WaitForSeconds _: ready = !endOfFrame && Time.time >= r.resumeAt; break;
                    case Coroutine c: ready = !endOfFrame && c.done; break;
                    case CustomYieldInstruction y: ready = !endOfFrame && !y.keepWaiting; break;
                    case AsyncOperation op: ready = !endOfFrame && op.isDone; break;
                    case WWW www: ready = !endOfFrame && www.isDone; break;
                    default: ready = !endOfFrame; break;
                }
                if (ready) Advance(r);
            }
        }

        // ---- scenes --------------------------------------------------------------------------
        internal static AsyncOperation RequestLoad(string name, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            pendingLoads.Add((name, mode, op));
            return op;
        }

        static void ProcessLoads()
        {
            while (pendingLoads.Count > 0)
            {
                var (name, mode, op) = pendingLoads[0];
                pendingLoads.RemoveAt(0);
                // A scene name missing from BuildScenes is added and loaded here, unlike Unity,
                // which will not load a scene that is not in the build settings and logs an error
                // instead.
                if (!BuildScenes.Contains(name)) BuildScenes.Add(name);
                if (mode == LoadSceneMode.Single)
                {
                    foreach (var go in objects.Where(g => g.transform.parent == null && !g.keep).ToArray()) DestroyNow(go);
                    foreach (var d in destroyQueue.Where(d => d.obj.destroyed).ToArray()) destroyQueue.Remove(d);
                    loadedScenes.Clear();
                    activeScene = name;
                    Time.timeSinceLevelLoad = 0f;
                }
                if (!loadedScenes.Contains(name)) loadedScenes.Add(name);
                op.isDone = true;
                loadingScene = name;
                try { SceneManager.RaiseLoaded(SceneManager.GetSceneByName(name), mode); }
                finally { loadingScene = null; }
            }
        }

        internal static void Unload(string name)
        {
            foreach (var go in objects.Where(g => g.sceneName == name && g.transform.parent == null && !g.keep).ToArray()) DestroyNow(go);
            loadedScenes.Remove(name);
        }

        // ---- rendering -----------------------------------------------------------------------
        /// <summary>
        /// Renders one picture of the camera as far as scripts take part: the camera's image goes
        /// through every enabled component on the camera's object that has
        /// OnRenderImage(RenderTexture, RenderTexture), in component order, each destination being
        /// the next one's source and the last one the screen (null) or the camera's target texture.
        /// Returns how many image effects rendered. Nothing is drawn.
        /// </summary>
        public static int RenderCamera(Camera cam)
        {
            if (cam == null || !cam.isActiveAndEnabled) return 0;
            var effects = cam.gameObject.components.OfType<MonoBehaviour>()
                .Where(mb => !mb.destroyed && mb.isActiveAndEnabled)
                .Select(mb => (mb, m: FindMethod(mb.GetType(), "OnRenderImage", 2)))
                .Where(e => e.m != null && e.m.GetParameters().All(p => p.ParameterType == typeof(RenderTexture))).ToArray();
            var source = new RenderTexture(Screen.width, Screen.height, 24);
            for (int i = 0; i < effects.Length; i++)
            {
                var destination = i < effects.Length - 1 ? RenderTexture.GetTemporary(source.width, source.height) : cam.targetTexture;
                try { effects[i].m.Invoke(effects[i].mb, new object[] { source, destination }); }
                catch (TargetInvocationException ex) { Report(effects[i].mb, "OnRenderImage", ex.InnerException ?? ex); }
                source = destination;
            }
            return effects.Length;
        }

        // ---- the host's scene building ---------------------------------------------------------
        /// <summary>
        /// Gives every unassigned serialized reference field (public or [SerializeField]) of the
        /// component a blank object of its type, as a scene would hold one. Game classes and arrays
        /// stay for the host. Blank game objects answer GetComponent for engine types by adding one.
        /// </summary>
        public static void FillBlanks(Component c)
        {
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.IsInitOnly || f.GetValue(c) is Object existing && existing) continue;
                    var blank = Blank(f.FieldType, f.Name);
                    if (blank != null) f.SetValue(c, blank);
                }
        }

        /// <summary>FillBlanks for every component of the object.</summary>
        public static void FillBlanks(GameObject go) { foreach (var c in go.components.ToArray()) if (!(c is Transform)) FillBlanks(c); }

        /// <summary>A blank object of an engine type, or null for a game class, an array or a value.</summary>
        public static Object Blank(Type type, string name)
        {
            if (type == typeof(GameObject)) return new GameObject(name) { blank = true };
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract || type.Assembly != typeof(Engine).Assembly) return null;
            if (typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name) { blank = true };
                return type == typeof(Transform) ? go.transform : type == typeof(RectTransform) ? go.MakeRect() : go.AddComponent(type);
            }
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        /// <summary>
        /// Builds a scene object as a scene file would: the components are added while the object is
        /// inactive, setup sets their fields (FillBlanks first when blanks is set), then the object is
        /// activated (Awake, OnEnable) unless it is to stay inactive. A parent may be given.
        /// </summary>
        public static GameObject Build(string name, Type[] components, Action<GameObject> setup = null, bool active = true, Transform parent = null, bool blanks = true)
        {
            var go = new GameObject(name);
            go.activeSelfFlag = false;
            if (parent != null) go.transform.SetParentRaw(parent);
            foreach (var t in components) go.AddComponent(t);
            if (blanks) FillBlanks(go);
            setup?.Invoke(go);
            if (active) go.SetActive(true);
            return go;
        }

        /// <summary>Build for one script: returns the script.</summary>
        public static T Build<T>(string name, Action<T> setup = null, bool active = true, Transform parent = null, bool blanks = true) where T : Component =>
            Build(name, new[] { typeof(T) }, go => setup?.Invoke(go.GetComponent<T>()), active, parent, blanks).GetComponent<T>();
    }
}
