// Stand-in for Unity's physics (colliders, rigidbodies, joints, Physics raycasts): nothing moves by physics; each
// physics step reports trigger contacts between overlapping colliders (OnTriggerEnter/OnTriggerExit), and a raycast
// hits the nearest enabled box or capsule on its way. SphereCast hits nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        private static readonly List<Collider> s_All = new List<Collider>();

        public Collider() { s_All.Add(this); }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>The point of the collider nearest to position; a collider without a shape here is its transform's position.</summary>
        public virtual Vector3 ClosestPoint(Vector3 position) { return transform.position; }

        /// <summary>The shape as a box in the object's space (center, size); false for a collider without a shape here.</summary>
        internal virtual bool LocalBox(out Vector3 center, out Vector3 size) { center = size = Vector3.zero; return false; }

        /// <summary>Enabled, on an active object of the scene (not a prefab asset), with a shape.</summary>
        internal bool Live
        {
            get { return this != null && enabled && !gameObject.m_IsAsset && gameObject.activeInHierarchy && LocalBox(out _, out _); }
        }

        /// <summary>The colliders alive now.</summary>
        internal static List<Collider> All()
        {
            s_All.RemoveAll(c => c == null);
            return s_All.FindAll(c => c.Live);
        }

        /// <summary>The world-axis bounds of the shape: its box's eight corners in the world.</summary>
        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            LocalBox(out Vector3 center, out Vector3 size);
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                Vector3 p = transform.TransformPoint(corner);
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
        }

        /// <summary>Where the ray enters the shape's box, within maxDistance (slab test in the object's space).</summary>
        internal bool Raycast(Ray ray, float maxDistance, out float distance)
        {
            distance = 0;
            LocalBox(out Vector3 center, out Vector3 size);
            Vector3 origin = transform.InverseTransformPoint(ray.origin) - center;
            Vector3 direction = transform.InverseTransformPoint(ray.origin + ray.direction) - center - origin;
            float near = 0, far = maxDistance;
            for (int axis = 0; axis < 3; axis++)
            {
                float o = origin[axis], d = direction[axis], half = size[axis] * 0.5f;
                if (Mathf.Abs(d) < 1e-6f)
                {
                    if (o < -half || o > half)
                        return false;
                    continue;
                }
                float t1 = (-half - o) / d, t2 = (half - o) / d;
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
                if (near > far)
                    return false;
            }
            distance = near;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override bool LocalBox(out Vector3 center, out Vector3 size) { center = this.center; size = this.size; return true; }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position) - center;
            Vector3 half = size * 0.5f;
            local = new Vector3(Mathf.Clamp(local.x, -half.x, half.x), Mathf.Clamp(local.y, -half.y, half.y), Mathf.Clamp(local.z, -half.z, half.z));
            return transform.TransformPoint(local + center);
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>The axis of its height: 0 x, 1 y, 2 z.</summary>
        public int direction { get; set; } = 1;

        /// <summary>Its bounding box: the diameter across, the height (at least the diameter) along its axis.</summary>
        internal override bool LocalBox(out Vector3 center, out Vector3 size)
        {
            center = this.center;
            size = Vector3.one * (radius * 2);
            size[direction] = Mathf.Max(height, radius * 2);
            return true;
        }
    }

    public class Collider2D : Behaviour
    {
        /// <summary>Nothing has a shape here, so no point is inside.</summary>
        public bool OverlapPoint(Vector2 point) { return false; }
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public struct ContactPoint
    {
        public Vector3 point { get; }
    }

    public class Collision
    {
        private readonly ContactPoint[] m_Contacts = new ContactPoint[0];

        public Collider collider { get; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }

        public ContactPoint GetContact(int index) { return m_Contacts[index]; }
    }

    public sealed class Rigidbody2D : Component
    {
    }

    public abstract class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody { get; set; }
    }

    public sealed class DistanceJoint2D : Joint2D
    {
        public bool autoConfigureDistance { get; set; } = true;
        public float distance { get; set; } = 1f;
        public bool maxDistanceOnly { get; set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics
    {
        /// <summary>Every layer but "Ignore Raycast" (2).</summary>
        public const int DefaultRaycastLayers = ~(1 << 2);

        private static HashSet<(Collider, Collider)> s_Contacts = new HashSet<(Collider, Collider)>();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }

        /// <summary>The nearest enabled collider on the ray within maxDistance, on a layer of the mask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            float nearest = maxDistance;
            bool hit = false;
            foreach (Collider collider in Collider.All())
            {
                if ((layerMask & (1 << collider.gameObject.layer)) == 0 || !collider.Raycast(ray, nearest, out float distance))
                    continue;
                nearest = distance;
                hitInfo = new RaycastHit { point = ray.GetPoint(distance), collider = collider };
                hit = true;
            }
            return hit;
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }

        /// <summary>
        /// A physics step (run by the player loop after FixedUpdate): two live colliders whose bounds overlap, one of
        /// them a trigger, are in contact; a new contact sends OnTriggerEnter to both objects (each with the other
        /// collider), a contact that parts sends OnTriggerExit. A collider disabled or destroyed meanwhile sends nothing.
        /// </summary>
        internal static void Simulate()
        {
            List<Collider> live = Collider.All();
            if (!live.Exists(c => c.isTrigger) && s_Contacts.Count == 0)
                return;
            Vector3[] min = new Vector3[live.Count], max = new Vector3[live.Count];
            for (int i = 0; i < live.Count; i++)
                live[i].Bounds(out min[i], out max[i]);
            HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if ((live[i].isTrigger || live[j].isTrigger) && Overlap(min[i], max[i], min[j], max[j]))
                        contacts.Add((live[i], live[j]));
            HashSet<(Collider, Collider)> before = s_Contacts;
            s_Contacts = contacts;
            foreach ((Collider a, Collider b) in contacts)
                if (!before.Contains((a, b)))
                    Send("OnTriggerEnter", a, b);
            foreach ((Collider a, Collider b) in before)
                if (!contacts.Contains((a, b)) && a.Live && b.Live)
                    Send("OnTriggerExit", a, b);
        }

        private static bool Overlap(Vector3 minA, Vector3 maxA, Vector3 minB, Vector3 maxB)
        {
            return minA.x <= maxB.x && minB.x <= maxA.x && minA.y <= maxB.y && minB.y <= maxA.y && minA.z <= maxB.z && minB.z <= maxA.z;
        }

        private static void Send(string message, Collider a, Collider b)
        {
            if (a.Live && b.Live)
                a.gameObject.SendMessage(message, b);
            if (a.Live && b.Live)
                b.gameObject.SendMessage(message, a);
        }
    }
}
