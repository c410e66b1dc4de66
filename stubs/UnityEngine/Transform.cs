// Part of the Unity engine stand-in: Transform hierarchy (TRS composition) and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Vector3 lp = new Vector3(0, 0, 0);
        internal Quaternion lr = Quaternion.identity;
        internal Vector3 ls = new Vector3(1, 1, 1);
        internal Transform par;
        internal List<Transform> kids = new List<Transform>();

        internal Transform() { }

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return par is null ? lp : par.TransformPoint(lp); }
            set { lp = par is null ? value : par.Inverse(value); }
        }
        public Quaternion rotation
        {
            get { return par is null ? lr : Q.Mul(par.rotation, lr); }
            set { lr = par is null ? value : Q.Mul(Q.Inv(par.rotation), value); }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return Q.Rot(rotation, new Vector3(0, 0, 1)); } }
        public Vector3 right { get { return Q.Rot(rotation, new Vector3(1, 0, 0)); } }
        public Vector3 up { get { return Q.Rot(rotation, new Vector3(0, 1, 0)); } }
        internal Vector3 lossy { get { return par is null ? ls : Q.Mul(par.lossy, ls); } }

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 w = lp + Q.Rot(lr, Q.Mul(ls, position));
            return par is null ? w : par.TransformPoint(w);
        }
        internal Vector3 Inverse(Vector3 world)
        {
            Vector3 l = par is null ? world : par.Inverse(world);
            return Q.Div(Q.Rot(Q.Inv(lr), l - lp), ls);
        }

        public void Rotate(Vector3 eulerAngles) { lr = Q.Mul(lr, Quaternion.Euler(eulerAngles)); }
        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
        public void RotateAround(Vector3 axis, float angle) { rotation = Q.Mul(Quaternion.AngleAxis(angle, axis), rotation); }
        public void Translate(Vector3 translation) { position = position + Q.Rot(rotation, translation); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        public Transform parent { get { return par; } set { SetParent(value); } }
        public Transform root { get { Transform t = this; while (!(t.par is null)) t = t.par; return t; } }
        public int childCount { get { return kids.Count; } }
        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException here, whereas Unity
        /// throws its own "Transform child out of bounds" exception.
        /// </summary>
        public Transform GetChild(int index) { return kids[index]; }

        public void SetParent(Transform parent)
        {
            if (ReferenceEquals(parent, par)) return;
            for (Transform a = parent; !(a is null); a = a.par) if (ReferenceEquals(a, this)) return;
            Vector3 wp = position, wsc = lossy;
            Quaternion wr = rotation;
            if (!(par is null)) par.kids.Remove(this);
            par = parent;
            if (!(par is null)) par.kids.Add(this);
            position = wp;
            rotation = wr;
            ls = par is null ? wsc : Q.Div(wsc, par.lossy);
            World.Refresh(go);
        }

        public Transform Find(string name)
        {
            Transform cur = this;
            foreach (string s in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform k in cur.kids) if (k.go.nm == s) { next = k; break; }
                if (next is null) return null;
                cur = next;
            }
            return cur;
        }

        public IEnumerator GetEnumerator() { return kids.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        internal RectTransform() { }
        /// <summary>
        /// anchoredPosition3D is just localPosition here; Unity measures it from the anchor
        /// reference point, so the two differ whenever anchors or pivot are not at the parent's
        /// centre.
        /// </summary>
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
    }
}

namespace UnityStandIn
{
    using UnityEngine;

    internal static class Q
    {
        internal static Quaternion Make(float x, float y, float z, float w)
        {
            Quaternion q = Quaternion.identity;
            q.x = x; q.y = y; q.z = z; q.w = w;
            return q;
        }
        internal static Quaternion Mul(Quaternion a, Quaternion b)
        {
            return Make(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        internal static Quaternion Inv(Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            return n < 1e-12f ? Quaternion.identity : Make(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }
        internal static Vector3 Rot(Quaternion q, Vector3 v)
        {
            float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
            return new Vector3(v.x + q.w * tx + (q.y * tz - q.z * ty), v.y + q.w * ty + (q.z * tx - q.x * tz), v.z + q.w * tz + (q.x * ty - q.y * tx));
        }
        internal static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        internal static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(D(a.x, b.x), D(a.y, b.y), D(a.z, b.z)); }
        static float D(float a, float b) { return b == 0 ? 0 : a / b; }
    }
}
