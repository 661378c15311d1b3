// Stand-in for the engine's Transform: a GameObject's place in the parent/child hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform _parent;
        private List<Transform> _children = new List<Transform>();

        public Transform parent => _parent;

        public int childCount => _children.Count;

        public void SetParent(Transform p_parent)
        {
            _parent?._children.Remove(this);
            _parent = p_parent;
            _parent?._children.Add(this);
        }

        public Transform GetChild(int p_index)
        {
            return _children[p_index];
        }

        internal void ResetHierarchy()
        {
            _parent = null;
            _children = new List<Transform>();
        }
    }
}
