// Part of the Unity engine stand-in: GameObject (activation, tags, components, Find, SendMessage).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal bool act = true, isAsset, kept;
        internal string tg = "Untagged";
        internal Transform tr;
        internal List<Component> comps = new List<Component>();

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool rect)
        {
            nm = name;
            tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            comps.Add(tr);
            World.Register(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { Check(); return tr; } }
        /// <summary>
        /// Layer is a plain stored int here; Unity only accepts layers 0 to 31 and logs an error
        /// for any other value.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
        /// the project.
        /// </summary>
        public string tag { get { return tg; } set { tg = value; } }
        /// <summary>
        /// CompareTag only compares strings here; Unity logs an error when the tag is not defined.
        /// </summary>
        public bool CompareTag(string tag) { return tg == tag; }
        public bool activeSelf { get { return act; } }
        public bool activeInHierarchy { get { return act && (tr.par is null || tr.par.go.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            Check();
            if (act == value) return;
            act = value;
            World.Refresh(this);
        }

        /// <summary>
        /// Unity restricts T to Component at compile time, but here any T compiles and a type that
        /// is not a component is turned away only at run time.
        /// </summary>
        public T AddComponent<T>() { return (T)(object)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Check();
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
            {
                Debug.LogError("AddComponent: cannot add a " + type.Name + " to '" + nm + "'");
                return null;
            }
            if (type == typeof(RectTransform)) return World.MakeRect(this);
            foreach (Type req in World.Required(type))
                if (GetComponent(req) is null) AddComponent(req);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            comps.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (!(mb is null) && !isAsset)
            {
                World.scripts.Add(mb);
                World.UpdateState(mb);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            Check();
            foreach (Component c in comps) if (c is T) return (T)(object)c;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            Check();
            foreach (Component c in comps) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            Check();
            return comps.OfType<T>().ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            T[] a = GetComponentsInChildren<T>();
            return a.Length > 0 ? a[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>()
        {
            Check();
            List<T> l = new List<T>();
            if (activeInHierarchy) Collect(this, l);
            return l.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> l)
        {
            if (!g.act) return;
            foreach (Component c in g.comps) if (c is T) l.Add((T)(object)c);
            foreach (Transform k in g.tr.kids.ToArray()) Collect(k.go, l);
        }

        public void SendMessage(string methodName) { Check(); if (!World.Send(this, methodName, null, false)) World.NoReceiver(methodName); }
        public void SendMessage(string methodName, object value) { Check(); if (!World.Send(this, methodName, value, true)) World.NoReceiver(methodName); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            Check();
            bool found = false;
            for (Transform t = tr; !(t is null); t = t.par) found |= World.Send(t.go, methodName, null, false);
            if (!found && options == SendMessageOptions.RequireReceiver) World.NoReceiver(methodName);
        }

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') < 0)
                return World.objects.FirstOrDefault(g => !g.destroyed && g.nm == name && g.activeInHierarchy);
            bool rooted = name.StartsWith("/");
            string[] segs = name.Trim('/').Split('/');
            foreach (GameObject r in World.objects.ToArray())
            {
                if (r.destroyed || (rooted && !(r.tr.par is null)) || r.nm != segs[0] || !r.activeInHierarchy) continue;
                Transform cur = r.tr;
                for (int i = 1; i < segs.Length && !(cur is null); i++)
                    cur = cur.kids.FirstOrDefault(k => k.go.act && k.go.nm == segs[i]);
                if (!(cur is null)) return cur.go;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag)
        {
            return World.objects.FirstOrDefault(g => !g.destroyed && g.tg == tag && g.activeInHierarchy);
        }
    }
}
