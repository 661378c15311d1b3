/*
 * An asset holding one WorkbenchType flags value, set in the inspector.
 */
using UnityEngine;

namespace ElleLia.VF.Production.Data
{
    public class WorkbenchStageConfigSO : ScriptableObject
    {
        [field: SerializeField]
        public WorkbenchType Type { get; set; }
    }
}
