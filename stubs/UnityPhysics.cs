// Stand-in for Unity (UnityEngine): plain physics. Rigidbodies move by their forces, drag and
// velocity each fixed step, with no gravity and no contacts of their own; the host reports
// contacts. A ray hits colliders, each a box around its object. Not the engine.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public float drag;
        public bool useGravity = true;
        public Vector3 centerOfMass;
        public Vector3 inertiaTensor = Vector3.one;
        public Quaternion inertiaTensorRotation = Quaternion.identity;
        Vector3 force;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public void AddRelativeForce(float x, float y, float z) { force += transform.rotation * new Vector3(x, y, z); }

        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            force = Vector3.zero;
            velocity *= Math.Max(0, 1 - drag * dt);
            position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        /// <summary>Host side: the size of the box around the object.</summary>
        public Vector3 size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct ContactPoint
    {
        public Collider thisCollider;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider;
        public ContactPoint[] contacts;
    }

    public static class Physics
    {
        /// <summary>The nearest active collider on a masked layer that the ray meets within the distance, from outside its box.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            float nearest = maxDistance;
            foreach (GameObject go in Engine.Objects)
            {
                Collider box = go.GetComponent<Collider>();
                if (box == null || !go.activeSelf || ((1 << go.layer) & layerMask) == 0) continue;
                Vector3 min = go.transform.position - box.size / 2, max = go.transform.position + box.size / 2;
                float enter = 0, exit = float.MaxValue;
                if (!Slab(origin.x, d.x, min.x, max.x, ref enter, ref exit) || !Slab(origin.y, d.y, min.y, max.y, ref enter, ref exit)
                    || !Slab(origin.z, d.z, min.z, max.z, ref enter, ref exit) || enter <= 0 || enter > nearest) continue;
                nearest = enter;
                hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float dir, float min, float max, ref float enter, ref float exit)
        {
            if (Math.Abs(dir) < 1e-6f) return origin >= min && origin <= max;
            float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }
    }
}
