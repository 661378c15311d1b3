using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.VF.Combat.Logic
{
    public class TargetLimbTrigger : MonoBehaviour
    {
        /// <summary>
        /// The container of the object this limb belongs to.
        /// </summary>
        public IObjectContainer TargetContainer { get; set; }
    }
}
