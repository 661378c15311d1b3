// Stand-in for the engine's Camera: only tracks which camera is the main one.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        private static readonly List<Camera> _cameras = new List<Camera>();

        /// <summary>
        /// The first Camera component created that has not been destroyed.
        /// </summary>
        public static Camera main => _cameras.Find(camera => !camera.IsDestroyed);

        internal override void AttachTo(GameObject p_gameObject)
        {
            base.AttachTo(p_gameObject);
            _cameras.Add(this);
        }
    }
}
