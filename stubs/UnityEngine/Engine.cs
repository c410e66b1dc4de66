// Part of the Unity engine stand-in: the driver (UnityStandIn.Engine) and the world it runs (frame loop, scenes, lifecycle).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
    public class HostReply { public string text; public byte[] bytes; public string error; }

    public static class Engine
    {
        public const float FrameTime = 1f / 30f;
        public static int FrameCount { get; internal set; }

        public static void Reset() { World.Reset(); }
        public static void RegisterScene(string name, Action build)
        {
            if (!World.scenes.ContainsKey(name)) World.sceneNames.Add(name);
            World.scenes[name] = build;
        }
        public static void RegisterPrefab(string path, Func<Object> make) { World.prefabs[path] = make; World.assets.Remove(path); }
        public static void RegisterHost(string host, Func<string, WWWForm, HostReply> handler) { World.hosts[host.ToLowerInvariant()] = handler; }
        public static void LoadScene(string name) { World.LoadNow(name); }
        public static void Frame() { World.Frame(); }
        public static void Wait(float seconds)
        {
            int n = (int)Math.Ceiling(seconds / FrameTime - 0.001);
            for (int i = 0; i < n; i++) World.Frame();
        }
        public static List<GameObject> Roots() { return World.objects.Where(g => !g.destroyed && g.tr.par is null).ToList(); }

        public static void MouseMove(float x, float y) { Input.queue.Add(new Input.Ev { kind = 0, x = x, y = y }); }
        public static void MouseButton(int button, bool down) { Input.queue.Add(new Input.Ev { kind = 1, button = button, down = down }); }
        public static void Touches(params Vector2[] positions) { Input.queue.Add(new Input.Ev { kind = 2, pts = positions ?? new Vector2[0] }); }
        public static void TypeText(string text) { GUI.typed = text; }   // into the next IMGUI text field
        public static void KeyDown(KeyCode key) { Input.queue.Add(new Input.Ev { kind = 3, key = key }); }

        /// <summary>
        /// Hit sends contact messages as soon as either object has a collider of the given kind,
        /// and falls back to 3D messages with a null collider when neither has one; Unity needs a
        /// collider on both objects and a rigidbody on at least one, and otherwise sends nothing.
        /// </summary>
        public static void Hit(GameObject a, GameObject b)
        {
            Collider2D a2 = a.GetComponent<Collider2D>(), b2 = b.GetComponent<Collider2D>();
            if (!(a2 is null) || !(b2 is null))
            {
                bool trig = (!(a2 is null) && a2.isTrigger) || (!(b2 is null) && b2.isTrigger);
                Vector3 pa = a.transform.position, pb = b.transform.position;
                // The single contact point is the midpoint of the two transform positions, e.g.
                // (0,0) and (2,4) give (1,2), unlike Unity, which computes the points where the
                // collider shapes touch.
                ContactPoint2D[] cp = { new ContactPoint2D { point = new Vector2((pa.x + pb.x) / 2, (pa.y + pb.y) / 2) } };
                if (trig) { World.Contact(a, "OnTriggerEnter2D", b2); World.Contact(b, "OnTriggerEnter2D", a2); }
                else
                {
                    World.Contact(a, "OnCollisionEnter2D", new Collision2D { gameObject = b, collider = b2, contacts = cp });
                    World.Contact(b, "OnCollisionEnter2D", new Collision2D { gameObject = a, collider = a2, contacts = cp });
                }
                return;
            }
            Collider a3 = a.GetComponent<Collider>(), b3 = b.GetComponent<Collider>();
            if ((!(a3 is null) && a3.isTrigger) || (!(b3 is null) && b3.isTrigger)) { World.Contact(a, "OnTriggerEnter", b3); World.Contact(b, "OnTriggerEnter", a3); }
            else
            {
                World.Contact(a, "OnCollisionEnter", new Collision { gameObject = b, collider = b3 });
                World.Contact(b, "OnCollisionEnter", new Collision { gameObject = a, collider = a3 });
            }
        }

        public static IEnumerable<KeyValuePair<string, string>> AllPrefs() { return PlayerPrefs.All(); }
    }

    internal class Inv { public MonoBehaviour owner; public MethodInfo m; public string name; public double next; public float rate; public bool dead; }

    internal static class World
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> assetObjects = new List<GameObject>();
        internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Inv> invokes = new List<Inv>();
        internal static List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        internal static List<WWW> requests = new List<WWW>();
        internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<string> sceneNames = new List<string>();
        internal static Dictionary<string, Func<Object>> prefabs = new Dictionary<string, Func<Object>>();
        internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static Dictionary<string, Func<string, WWWForm, HostReply>> hosts = new Dictionary<string, Func<string, WWWForm, HostReply>>();
        internal static int levelIndex = -1, suspend, assetMode;
        internal static string levelName = "", pendingLoad;
        internal static AsyncOperation asyncOp;
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> methodCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

        internal static void Reset()
        {
            // the old world's scripts are disabled first, so static events and instances let go of them
            foreach (MonoBehaviour mb in scripts.ToArray()) if (mb.running && !mb.destroyed) { mb.running = false; Call(mb, "OnDisable"); }
            foreach (GameObject g in objects.Concat(assetObjects)) { g.destroyed = true; foreach (Component c in g.comps) c.destroyed = true; }
            foreach (Object o in assets.Values) if (!(o is null)) o.destroyed = true;
            objects.Clear(); assetObjects.Clear(); scripts.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); requests.Clear();
            scenes.Clear(); sceneNames.Clear(); prefabs.Clear(); assets.Clear(); hosts.Clear();
            levelIndex = -1; levelName = ""; pendingLoad = null; asyncOp = null; suspend = 0; assetMode = 0;
            Engine.FrameCount = 0;
            // Random is reseeded with the same fixed seed on every Reset, so each run draws the
            // same numbers, unlike Unity, whose sequence differs from run to run.
            Time.t = 0; Time.scale = 1f; Time.dt = Engine.FrameTime; UnityEngine.Random.rng = new System.Random(12345);
            Input.Clear();
            PlayerPrefs.Load();
        }

        internal static void Register(GameObject g)
        {
            g.isAsset = assetMode > 0;
            (g.isAsset ? assetObjects : objects).Add(g);
        }

        // ---- lifecycle ----
        internal static void UpdateState(MonoBehaviour mb)
        {
            if (suspend > 0 || mb.destroyed || mb.dying || mb.go is null || mb.go.isAsset) return;
            GameObject g = mb.go;
            if (g.activeInHierarchy && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
                if (mb.destroyed) return;
            }
            bool run = mb.awoken && mb.en && g.activeInHierarchy;
            if (run && !mb.running) { mb.running = true; Call(mb, "OnEnable"); }
            else if (!run && mb.running) { mb.running = false; Call(mb, "OnDisable"); }
            if (!g.activeInHierarchy) foreach (Coroutine c in coroutines) if (ReferenceEquals(c.owner, mb)) c.done = true;
        }

        internal static void Refresh(GameObject root)
        {
            if (suspend > 0 || root is null || root.isAsset) return;
            List<GameObject> l = new List<GameObject>();
            Subtree(root, l);
            foreach (GameObject g in l)
                foreach (Component c in g.comps.ToArray())
                    if (c is MonoBehaviour) UpdateState((MonoBehaviour)c);
        }

        static void Subtree(GameObject g, List<GameObject> l)
        {
            l.Add(g);
            foreach (Transform k in g.tr.kids.ToArray()) Subtree(k.go, l);
        }

        internal static IEnumerable<Type> Required(Type t)
        {
            List<Type> r = new List<Type>();
            if (t.Namespace == "UnityEngine.UI") r.Add(typeof(RectTransform));
            for (Type x = t; x != null; x = x.BaseType)
                foreach (CustomAttributeData a in x.GetCustomAttributesData())
                    if (a.AttributeType.Name == "RequireComponent")
                        foreach (CustomAttributeTypedArgument arg in a.ConstructorArguments)
                            if (arg.Value is Type) r.Add((Type)arg.Value);
            return r;
        }

        internal static RectTransform MakeRect(GameObject g)
        {
            if (g.tr is RectTransform) return (RectTransform)g.tr;
            Transform old = g.tr;
            RectTransform n = new RectTransform { go = g, lp = old.lp, lr = old.lr, ls = old.ls, par = old.par, kids = old.kids };
            if (!(old.par is null)) old.par.kids[old.par.kids.IndexOf(old)] = n;
            foreach (Transform k in n.kids) k.par = n;
            g.comps[g.comps.IndexOf(old)] = n;
            g.tr = n;
            old.destroyed = true;
            return n;
        }

        // ---- messages ----
        internal static MethodInfo[] Methods(Type t, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(t, name);
            MethodInfo[] r;
            if (methodCache.TryGetValue(key, out r)) return r;
            List<MethodInfo> l = new List<MethodInfo>();
            for (Type x = t; x != null && x != typeof(object); x = x.BaseType)
                foreach (MethodInfo m in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition) l.Add(m);
            return methodCache[key] = l.ToArray();
        }

        internal static MethodInfo Method(Type t, string name, int args)
        {
            return Methods(t, name).FirstOrDefault(m => m.GetParameters().Length == args);
        }

        internal static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Method(mb.GetType(), name, 0);
            if (m != null) Run(mb, m, null);
        }

        static void Run(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                IEnumerator e = m.Invoke(mb, args) as IEnumerator;
                if (e != null && !mb.destroyed) StartCoroutine(mb, e);
            }
            catch (Exception ex) { LogException(ex); }
        }

        internal static void LogException(Exception e)
        {
            while ((e is TargetInvocationException || e is TypeInitializationException) && e.InnerException != null) e = e.InnerException;
            string[] st = (e.StackTrace ?? "").Split('\n').Select(s => s.TrimEnd()).Where(s => s.Length > 0 && !s.Contains("System.Reflection.") && !s.Contains("InvokeStub_")).Take(3).ToArray();
            // An exception is written straight to the console as one ERROR line with at most three
            // stack lines, reflection frames removed, unlike Unity, which logs the full stack
            // trace of an exception thrown in a script callback.
            Console.Out.WriteLine("ERROR: " + e.GetType().Name + ": " + e.Message + (st.Length > 0 ? "\n" + string.Join("\n", st) : ""));
        }

        static bool Fits(Type p, object v)
        {
            return v == null ? !p.IsValueType : p.IsInstanceOfType(v);
        }

        // Calls name on every script of g (with the value if a one-parameter overload takes it, else without); false when none has it.
        internal static bool Send(GameObject g, string name, object value, bool hasValue)
        {
            bool found = false;
            foreach (Component c in g.comps.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb is null || mb.destroyed) continue;
                MethodInfo[] ms = Methods(mb.GetType(), name);
                MethodInfo m = hasValue ? ms.FirstOrDefault(x => x.GetParameters().Length == 1 && Fits(x.GetParameters()[0].ParameterType, value)) : null;
                if (m != null) { found = true; Run(mb, m, new[] { value }); continue; }
                m = ms.FirstOrDefault(x => x.GetParameters().Length == 0);
                if (m != null) { found = true; Run(mb, m, null); }
                else if (hasValue && ms.Any(x => x.GetParameters().Length == 1))
                {
                    found = true;
                    Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + ": the parameter does not take a " + (value == null ? "null" : value.GetType().Name));
                }
            }
            return found;
        }

        internal static void NoReceiver(string name) { Debug.LogError("SendMessage " + name + " has no receiver!"); }

        internal static void Contact(GameObject g, string name, object arg)
        {
            if (g.destroyed || !g.activeInHierarchy) return;
            Send(g, name, arg, true);
        }

        // ---- invokes and coroutines ----
        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            if (mb.destroyed) return;
            MethodInfo m = Method(mb.GetType(), name, 0);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called."); return; }
            invokes.Add(new Inv { owner = mb, m = m, name = name, next = Time.t + Math.Max(0f, time), rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            foreach (Inv i in invokes) if (ReferenceEquals(i.owner, mb) && (name == null || i.name == name)) i.dead = true;
        }

        static void RunInvokes()
        {
            foreach (Inv i in invokes.ToArray())
            {
                if (i.dead) continue;
                if (i.owner.destroyed) { i.dead = true; continue; }
                if (Time.t < i.next - 1e-5) continue;
                if (i.rate < 0) i.dead = true;
                else i.next += Math.Max(i.rate, 1e-4f);
                Run(i.owner, i.m, null);
            }
            invokes.RemoveAll(i => i.dead);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (mb.destroyed || mb.go is null || mb.go.isAsset || !mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = mb };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { LogException(ex); c.done = true; return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                c.wait = y;
                c.waitFrame = Engine.FrameCount;
                WaitForSeconds w = y as WaitForSeconds;
                if (w != null) c.until = Time.t + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine c)
        {
            object y = c.wait;
            if (y is WWW) return ((WWW)y).done;
            if (y is AsyncOperation) return ((AsyncOperation)y).done;
            if (y is Coroutine) return ((Coroutine)y).done;
            if (y is WaitForEndOfFrame) return false;
            if (y is WaitForSeconds) return Engine.FrameCount > c.waitFrame && Time.t >= c.until - 1e-4;
            return Engine.FrameCount > c.waitFrame;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
                if (endOfFrame ? c.wait is WaitForEndOfFrame : Ready(c)) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object o, float t)
        {
            if (o is null || o.destroyed) return;
            destroyQueue.Add(new KeyValuePair<Object, double>(o, Time.t + t));
        }

        static void RunDestroys()
        {
            for (int guard = 0; guard < 20; guard++)
            {
                List<KeyValuePair<Object, double>> due = destroyQueue.Where(d => d.Value <= Time.t + 1e-5).ToList();
                if (due.Count == 0) return;
                destroyQueue = destroyQueue.Where(d => d.Value > Time.t + 1e-5).ToList();
                foreach (KeyValuePair<Object, double> d in due) DestroyNow(d.Key);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed || o.dying) return;
            if (o is GameObject) { DestroyGo((GameObject)o); return; }
            if (o is Transform) { Debug.LogError("Can't destroy Transform component of '" + o.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead."); return; }
            Component c = o as Component;
            if (c is null) { o.destroyed = true; return; }
            c.dying = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if (!(mb is null))
            {
                if (mb.running) { mb.running = false; Call(mb, "OnDisable"); }
                if (mb.awoken) Call(mb, "OnDestroy");
            }
            if (!(c.go is null)) c.go.comps.Remove(c);
            c.destroyed = true;
            Forget();
        }

        static void DestroyGo(GameObject g)
        {
            List<GameObject> l = new List<GameObject>();
            Subtree(g, l);
            foreach (GameObject x in l) x.dying = true;
            foreach (GameObject x in l)
                foreach (MonoBehaviour mb in x.comps.OfType<MonoBehaviour>().ToArray())
                    if (mb.running) { mb.running = false; Call(mb, "OnDisable"); }
            foreach (GameObject x in l)
                foreach (MonoBehaviour mb in x.comps.OfType<MonoBehaviour>().ToArray())
                    if (mb.awoken) Call(mb, "OnDestroy");
            if (!(g.tr.par is null)) { g.tr.par.kids.Remove(g.tr); g.tr.par = null; }
            foreach (GameObject x in l)
            {
                x.destroyed = true;
                foreach (Component c in x.comps) c.destroyed = true;
            }
            Forget();
        }

        static void Forget()
        {
            objects.RemoveAll(g => g.destroyed);
            assetObjects.RemoveAll(g => g.destroyed);
            scripts.RemoveAll(s => s.destroyed);
            foreach (Coroutine c in coroutines) if (c.owner.destroyed) c.done = true;
            foreach (Inv i in invokes) if (i.owner.destroyed) i.dead = true;
        }

        // ---- instantiate ----
        internal static Object Clone(Object original, bool place, Vector3 pos, Quaternion rot)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject;
            if (src is null && original is Component) src = ((Component)original).go;
            if (src is null)
            {
                Object copy = original.ShallowCopy();
                copy.dying = false;
                copy.nm = original.nm + "(Clone)";
                return copy;
            }
            Dictionary<object, Object> map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root;
            suspend++;
            try
            {
                root = CloneTree(src, null, map);
                root.nm = src.nm + "(Clone)";
                root.tr.lp = place ? pos : src.tr.position;
                root.tr.lr = place ? rot : src.tr.rotation;
                foreach (KeyValuePair<object, Object> kv in map.ToArray())
                    if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
            }
            finally { suspend--; }
            if (suspend == 0) Refresh(root);
            return original is Component ? map[original] : root;
        }

        static GameObject CloneTree(GameObject s, Transform parent, Dictionary<object, Object> map)
        {
            GameObject g = new GameObject(s.nm, s.tr is RectTransform);
            map[s] = g;
            map[s.tr] = g.tr;
            g.act = s.act; g.tg = s.tg; g.layer = s.layer;
            g.tr.lp = s.tr.lp; g.tr.lr = s.tr.lr; g.tr.ls = s.tr.ls;
            if (!(parent is null)) { g.tr.par = parent; parent.kids.Add(g.tr); }
            foreach (Component c in s.comps)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.comps.Add(n);
                map[c] = n;
                if (n is MonoBehaviour && !g.isAsset) scripts.Add((MonoBehaviour)n);
            }
            foreach (Transform k in s.tr.kids) CloneTree(k.go, g.tr, map);
            return g;
        }

        /// <summary>
        /// Every instance field declared below the engine base classes is copied, private and
        /// non-serialized ones included, with Lists rebuilt and references into the cloned
        /// hierarchy remapped; only delegates are skipped. Unity's Instantiate copies serialized
        /// fields only, so such fields start at their defaults there.
        /// </summary>
        static void CopyFields(Component s, Component d, Dictionary<object, Object> map)
        {
            for (Type t = s.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(d, Remap(f.GetValue(s), map));
            if (s is Behaviour) ((Behaviour)d).en = ((Behaviour)s).en;
        }

        static object Remap(object v, Dictionary<object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!(o is null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            Array a = v as Array;
            if (a != null)
            {
                Array c = (Array)a.Clone();
                if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < c.Length; i++) c.SetValue(Remap(a.GetValue(i), map), i);
                return c;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList n = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) n.Add(Remap(e, map));
                return n;
            }
            return v;
        }

        // ---- queries ----
        internal static List<Object> FindAll(Type t)
        {
            List<Object> r = new List<Object>();
            foreach (GameObject g in objects)
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                if (t.IsInstanceOfType(g)) r.Add(g);
                foreach (Component c in g.comps) if (t.IsInstanceOfType(c)) r.Add(c);
            }
            return r;
        }

        // ---- scenes and frames ----
        internal static void LoadNow(string name)
        {
            Action build;
            if (name == null || !scenes.TryGetValue(name, out build))
                throw new InvalidOperationException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings (no builder registered for it).");
            foreach (GameObject g in objects.Where(x => x.tr.par is null && !x.kept).ToList()) DestroyNow(g);
            levelIndex = sceneNames.IndexOf(name);
            levelName = name;
            suspend++;
            try { build(); }
            finally { suspend--; }
            if (suspend == 0) foreach (MonoBehaviour mb in scripts.ToArray()) UpdateState(mb);
        }

        internal static void Frame()
        {
            Engine.FrameCount++;
            // Each frame advances game time by a fixed 1/30 s times timeScale (about 0.0333 s at
            // scale 1, 0.0167 s at 0.5), unlike Unity, where deltaTime is the measured time of the
            // real frame.
            Time.dt = Engine.FrameTime * Time.scale;
            Time.t += Time.dt;
            Input.Apply();
            WWW[] reqs = requests.ToArray();
            requests.Clear();
            // Requests made since the last frame are all handed to Complete at the start of this
            // one, so their timing is a fixed single frame whatever the network would do, unlike
            // Unity, where a request takes as long as the network answer.
            foreach (WWW w in reqs) w.Complete();

            MonoBehaviour[] snap = scripts.ToArray();
            foreach (MonoBehaviour mb in snap)
                if (mb.running && !mb.destroyed && !mb.started) { mb.started = true; Call(mb, "Start"); }
            // FixedUpdate runs exactly once per frame, just before Update, on the same 1/30 s
            // step; Unity runs it on its own fixed timestep (0.02 s by default), zero or several
            // times per frame.
            Each(snap, "FixedUpdate");
            Each(snap, "Update");
            RunCoroutines(false);
            RunInvokes();
            Each(snap, "LateUpdate");
            Each(snap, "OnGUI");
            RunCoroutines(true);
            RunDestroys();

            if (pendingLoad != null)
            {
                string n = pendingLoad;
                pendingLoad = null;
                LoadNow(n);
            }
            if (asyncOp != null)
            {
                AsyncOperation op = asyncOp;
                // Async loads advance progress by a fixed 0.3 per frame, capped at 0.9: from 0 it
                // reads 0.3, 0.6, 0.9, and the scene loads on the fourth frame once
                // allowSceneActivation is true; Unity's progress follows the real loading time.
                if (op.prog < 0.9f) op.prog = Math.Min(0.9f, op.prog + 0.3f);
                else if (op.allowSceneActivation)
                {
                    asyncOp = null;
                    LoadNow(op.scene);
                    op.prog = 1f;
                    op.done = true;
                }
            }
        }

        static void Each(MonoBehaviour[] snap, string name)
        {
            foreach (MonoBehaviour mb in snap)
                if (mb.running && mb.started && !mb.destroyed) Call(mb, name);
        }
    }
}
