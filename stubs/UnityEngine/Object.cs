// Part of the Unity engine stand-in: UnityEngine.Object with Unity-null, Destroy, Instantiate, Find.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed, dying;
        internal string nm = "";

        public Object() { }

        public string name
        {
            get { Component c = this as Component; return !(c is null) && !(c.go is null) ? c.go.nm : nm; }
            set { Component c = this as Component; if (!(c is null) && !(c.go is null)) c.go.nm = value; else nm = value; }
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        internal static bool IsNull(Object o) { return o is null || o.destroyed; }
        internal void Check()
        {
            if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }
        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { World.QueueDestroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { World.QueueDestroy(obj, t); }
        public static void DestroyObject(Object obj) { World.QueueDestroy(obj, 0f); }

        /// <summary>
        /// A child object gets its root marked as kept in this stub, whereas Unity only warns for
        /// non-root objects and keeps nothing.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject;
            if (g is null && target is Component) g = ((Component)target).go;
            if (g is null) return;
            Transform t = g.tr;
            while (!(t.par is null)) t = t.par;
            t.go.kept = true;
        }

        public static Object Instantiate(Object original) { return World.Clone(original, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return World.Clone(original, true, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)World.Clone(original, false, Vector3.zero, Quaternion.identity); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)World.Clone(original, true, position, rotation); }

        public static T FindObjectOfType<T>() where T : Object { return (T)World.FindAll(typeof(T)).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return World.FindAll(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> l = World.FindAll(type);
            Array a = Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), l.Count);
            for (int i = 0; i < l.Count; i++) a.SetValue(l[i], i);
            return (Object[])a;
        }
    }

    public class MissingReferenceException : SystemException
    {
        public MissingReferenceException() { }
        public MissingReferenceException(string message) : base(message) { }
    }
}
