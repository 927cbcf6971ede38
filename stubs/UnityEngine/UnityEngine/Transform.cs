// Stand-in for the game engine's Transform: a plain hierarchy where world position is the parent's world position plus the local one turned by the parent's world rotation.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            // Scale plays no part here; in Unity a parent's scale also stretches the child's local
            // position.
            get { return parentT == null ? localPosition : parentT.position + parentT.rotation.Rotate(localPosition); }
            set { localPosition = parentT == null ? value : parentT.rotation.Inverse.Rotate(value - parentT.position); }
        }
        public Vector3 localEulerAngles { set { localRotation = Quaternion.Euler(value); } }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation.Then(localRotation); }
            set { localRotation = parentT == null ? value : parentT.rotation.Inverse.Then(value); }
        }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        internal Transform root { get { return parentT == null ? this : parentT.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            Quaternion turn = rotation;
            bool was = gameObject.activeInHierarchy;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays) { position = world; rotation = turn; }
            bool now = gameObject.activeInHierarchy;
            if (!was && now) World.Activate(gameObject);
            else if (was && !now) World.Deactivate(gameObject);
        }

        /// <summary>
        /// The offset is added to localPosition unturned; Unity's Translate moves along the
        /// object's own axes.
        /// </summary>
        public void Translate(Vector3 v) { localPosition += v; }

        internal IEnumerable<Transform> Tree()
        {
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform t in c.Tree()) yield return t;
        }

        internal T InParent<T>()
        {
            for (Transform t = this; t != null; t = t.parentT)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
    }
}
