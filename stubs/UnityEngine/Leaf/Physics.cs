// Stand-in for Unity's physics (colliders, rigidbodies, joints, Physics raycasts): values kept, nothing simulated, raycasts hit nothing.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>The point of the collider nearest to position; a collider without a shape here is its transform's position.</summary>
        public virtual Vector3 ClosestPoint(Vector3 position) { return transform.position; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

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
        public Vector3 point { get; }
        public Collider collider { get; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
    }
}
