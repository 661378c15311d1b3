using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public interface IObjectContainer
    {
        /// <summary>
        /// For the player, the current scene.
        /// </summary>
        ISceneContainer Scene { get; }
        bool IsPlayer { get; }
        GameObject GameObject { get; }

        T GetElement<T>(bool p_required = true) where T : class;
    }
}
