// Part of the Unity engine stand-in: the inspector attributes the game's scripts use (Header, Range,
// HideInInspector, RequireComponent) and the small enums TextAnchor, TextureFormat, RigidbodyInterpolation,
// RigidbodyConstraints2D (only the members used; values as Unity's).
using System;

namespace UnityEngine
{
    public abstract class PropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        internal readonly string header;

        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class RangeAttribute : PropertyAttribute
    {
        internal readonly float min;
        internal readonly float max;

        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public enum TextAnchor
    {
        MiddleLeft = 3,
        MiddleCenter = 4
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public enum RigidbodyInterpolation
    {
        Interpolate = 1
    }

    public enum RigidbodyConstraints2D
    {
        None = 0
    }
}
