// Stand-in for UnityEngine.Physics and its colliders (engine stand-in, see README.md): rays and
// lines are cast, for real, against the box and sphere colliders that exist and are enabled.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;

        // The ray's parameter where it enters the collider, or -1 when it misses or starts inside.
        internal abstract float Intersect(Vector3 origin, Vector3 direction);
    }

    public class Collider2D : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override float Intersect(Vector3 origin, Vector3 direction)
        {
            Vector3 o = transform.InverseTransformPoint(origin);
            Vector3 d = transform.InverseTransformPoint(origin + direction) - o;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float min = center[i] - size[i] / 2f, max = center[i] + size[i] / 2f;
                if (Mathf.Abs(d[i]) < 1E-9f)
                {
                    if (o[i] < min || o[i] > max)
                        return -1f;
                    continue;
                }
                float t1 = (min - o[i]) / d[i], t2 = (max - o[i]) / d[i];
                tMin = Mathf.Max(tMin, Mathf.Min(t1, t2));
                tMax = Mathf.Min(tMax, Mathf.Max(t1, t2));
            }
            return tMin <= tMax && tMin >= 0f ? tMin : -1f;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override float Intersect(Vector3 origin, Vector3 direction)
        {
            Vector3 s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            Vector3 m = origin - transform.TransformPoint(center);
            float b = Vector3.Dot(m, direction), c = m.sqrMagnitude - r * r;
            float disc = b * b - c;
            if (c <= 0f || disc < 0f)
                return -1f;
            float t = -b - Mathf.Sqrt(disc);
            return t >= 0f ? t : -1f;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            // Each collider is tested with the box or sphere geometry below, and this stub has no
            // trigger setting. Unity's physics scene also holds other collider shapes and can be
            // set to skip triggers.
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                float t = c.Intersect(ray.origin, ray.direction);
                if (t >= 0f && t <= maxDistance)
                    hits.Add(new RaycastHit { point = ray.GetPoint(t), distance = t, collider = c });
            }
            return hits.ToArray();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (RaycastHit hit in RaycastAll(new Ray(origin, direction), maxDistance, layerMask))
            {
                if (!found || hit.distance < hitInfo.distance)
                    hitInfo = hit;
                found = true;
            }
            return found;
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            return Raycast(start, end - start, out hitInfo, Vector3.Distance(start, end), layerMask);
        }
    }
}
