/*
 * An object's container with settable scene, player flag and GameObject; its managers are stored
 * and found by ElementsContainer.
 */
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public class ObjectContainer : ElementsContainer, IObjectContainer
    {
        public ISceneContainer Scene { get; set; }
        public bool IsPlayer { get; set; }
        public GameObject GameObject { get; set; }
    }
}
