/*
 * An asset holding one integer count of power points, set in the inspector.
 */
using UnityEngine;

namespace ElleLia.VF.Raids.Data
{
    public class ExpeditionDefinitionSO : ScriptableObject
    {
        [field: SerializeField]
        public int PowerPoints { get; set; }
    }
}
