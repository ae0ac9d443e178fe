// Stand-in for the Unity engine's Physics queries: rays against the BoxColliders of the scene's active objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }

        public Rigidbody rigidbody
        {
            get
            {
                for (Transform t = collider.transform; t; t = t.parent)
                    if (t.GetComponent<Rigidbody>()) return t.GetComponent<Rigidbody>();
                return null;
            }
        }

        public Transform transform { get { return rigidbody ? rigidbody.transform : collider.transform; } }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            RaycastHit[] hits = RaycastAll(origin, direction);
            hitInfo = hits.FirstOrDefault();
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction)
        {
            direction = direction.normalized;
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (BoxCollider box in Engine.Find<BoxCollider>().Where(b => b.enabled))
            {
                Quaternion inverse = Quaternion.Inverse(box.transform.rotation);
                Vector3 unscale = Transform.Inverse(box.transform.lossyScale);
                Vector3 o = Vector3.Scale(inverse * (origin - box.transform.position), unscale) - box.center;
                Vector3 d = Vector3.Scale(inverse * direction, unscale);
                float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
                float near = 0, far = float.MaxValue;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(ds[i]) < 1e-7f)
                    {
                        if (Math.Abs(os[i]) > half[i]) near = float.PositiveInfinity;
                        continue;
                    }
                    float t1 = (-half[i] - os[i]) / ds[i], t2 = (half[i] - os[i]) / ds[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far) hits.Add(new RaycastHit { point = origin + direction * near, distance = near, collider = box });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
    }
}
