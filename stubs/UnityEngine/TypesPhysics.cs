// Part of the Unity engine stand-in: bodies, colliders, joints and ray casts. No physics simulation: bodies
// keep what the scripts set (AddForce/AddTorque change the velocities as one 0.02 s physics step would),
// ray casts hit nothing but Raycast(ray, out hit) (the touch controls' ray), which enters colliders as boxes,
// and contacts come from the start's `hit` command (UnityStandIn.Engine.Hit).
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        const float Step = 0.02f;

        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public Vector3 centerOfMass { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public RigidbodyInterpolation interpolation { get; set; }

        float InvMass { get { return mass > 0f ? 1f / mass : 0f; } }

        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity = velocity + force * (Step * InvMass);
        }

        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

        public void AddRelativeTorque(float x, float y, float z)
        {
            if (!isKinematic) angularVelocity = angularVelocity + new Vector3(x, y, z) * (Step * InvMass);
        }

        // a push away from the explosion, fading to nothing at its radius
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 d = transform.position - explosionPosition;
            float dist = d.magnitude;
            if (explosionRadius > 0f && dist > explosionRadius) return;
            d.y += upwardsModifier;
            d.Normalize();
            float f = explosionRadius > 0f ? explosionForce * (1f - dist / explosionRadius) : explosionForce;
            AddForce(d * f);
        }
    }

    public class Rigidbody2D : Component
    {
        const float Step = 0.02f;

        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public Vector2 centerOfMass { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints2D constraints { get; set; }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        float InvMass { get { return mass > 0f ? 1f / mass : 0f; } }

        public void AddForce(Vector2 force)
        {
            if (!isKinematic) velocity = velocity + force * (Step * InvMass);
        }

        public void AddTorque(float torque)
        {
            if (!isKinematic) angularVelocity += torque * Step * InvMass * Mathf.Rad2Deg;
        }
    }

    public class BoxCollider : Collider
    {
    }

    public struct WheelHit
    {
    }

    public struct JointSpring
    {
        public float spring;
    }

    public class WheelCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float suspensionDistance { get; set; } = 0.3f;
        public JointSpring suspensionSpring { get; set; } = new JointSpring { spring = 35000f };
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float steerAngle { get; set; }
        public float rpm { get { return 0f; } }
        public bool isGrounded { get { return false; } }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default(WheelHit);
            return false;
        }

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation;
        }
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public class Joint : Component
    {
    }

    public class HingeJoint : Joint
    {
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody { get; set; }
    }

    public class AnchoredJoint2D : Joint2D
    {
    }

    public class HingeJoint2D : AnchoredJoint2D
    {
    }

    public struct JointSuspension2D
    {
        public float angle { get; set; }
    }

    public class WheelJoint2D : AnchoredJoint2D
    {
        public bool useMotor { get; set; }
        public JointSuspension2D suspension { get; set; } = new JointSuspension2D { angle = 90f };
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        internal Vector3 m_Point;

        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
        public Vector3 point { get { return m_Point; } set { m_Point = value; } }
    }

    public struct RaycastHit2D
    {
        internal Collider2D m_Collider;

        public Collider2D collider { get { return m_Collider; } }
    }

    public class Physics
    {
        // the nearest enabled collider the ray enters, each a box of its object's scale around its position
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float best = float.MaxValue;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                Vector3 p = c.transform.position, s = c.transform.localScale, o = ray.origin, d = ray.direction;
                float[] t = { 0f, best };
                if (!c.enabled || !Slab(o.x, d.x, p.x, s.x, t) || !Slab(o.y, d.y, p.y, s.y, t) || !Slab(o.z, d.z, p.z, s.z, t)) continue;
                best = t[0];
                hitInfo.m_Collider = c;
                hitInfo.m_Point = o + d * best;
            }
            return !(hitInfo.m_Collider is null);
        }

        // narrows the ray's span t to where it is within the box along one axis; false if that leaves none
        static bool Slab(float o, float d, float p, float s, float[] t)
        {
            float lo = p - Math.Abs(s) / 2, hi = p + Math.Abs(s) / 2;
            if (Math.Abs(d) < 1e-6f) return o >= lo && o <= hi;
            float a = (lo - o) / d, b = (hi - o) / d;
            t[0] = Math.Max(t[0], Math.Min(a, b));
            t[1] = Math.Min(t[1], Math.Max(a, b));
            return t[0] <= t[1];
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }

    public class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            return default(RaycastHit2D);
        }
    }
}
