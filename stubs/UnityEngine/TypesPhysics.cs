// Part of the Unity engine stand-in: bodies, colliders, joints and ray casts. No physics simulation: bodies
// keep what the scripts set (AddForce/AddTorque change the velocities as one 0.02 s physics step would),
// a Ray cast hits the unit boxes of 3D colliders (other casts hit nothing), and contacts come from the
// start's `hit` command (UnityStandIn.Engine.Hit).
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
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, Mathf.Infinity);
        }

        // the nearest enabled Collider on an active object whose box (one unit, times its localScale) the ray crosses
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                Vector3 p = c.transform.position, s = c.transform.localScale;
                float t = ray.direction.z == 0f ? -1f : (p.z - ray.origin.z) / ray.direction.z;
                Vector3 q = ray.origin + ray.direction * t;
                if (!c.enabled || t < 0f || t > maxDistance || Mathf.Abs(q.x - p.x) > Mathf.Abs(s.x) / 2f || Mathf.Abs(q.y - p.y) > Mathf.Abs(s.y) / 2f) continue;
                maxDistance = t;
                hitInfo.m_Collider = c;
                hitInfo.m_Point = q;
            }
            return hitInfo.m_Collider != null;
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
