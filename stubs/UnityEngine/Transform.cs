// Stand-in for the Unity engine's Transform: position, rotation and scale in a parent-child hierarchy.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                SetParent(value);
                position = p;
                rotation = r;
                localScale = Vector3.Scale(s, Inverse(value ? value.lossyScale : Vector3.one));
            }
        }

        internal void SetParent(Transform value)
        {
            if (parentTransform) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value) value.children.Add(this);
        }

        public Vector3 lossyScale { get { return parent ? Vector3.Scale(parent.lossyScale, localScale) : localScale; } }

        public Vector3 position
        {
            get { return parent ? parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition) : localPosition; }
            set { localPosition = parent ? Vector3.Scale(Quaternion.Inverse(parent.rotation) * (value - parent.position), Inverse(parent.lossyScale)) : value; }
        }

        public Quaternion rotation
        {
            get { return parent ? parent.rotation * localRotation : localRotation; }
            set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value.x, value.y, value.z); } }
        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public Transform FindChild(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
                found = found ? found.children.FirstOrDefault(c => c.name == part) : null;
            return found;
        }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        internal static Vector3 Inverse(Vector3 s) { return new Vector3(1 / s.x, 1 / s.y, 1 / s.z); }

        public override string ToString() { return "position " + position + ", rotation " + eulerAngles + ", scale " + localScale; }
    }
}
