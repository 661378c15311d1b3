/*
 * An asset holding one ToolAssemblyType flags value, set in the inspector.
 */
using UnityEngine;

namespace ElleLia.VF.Production.Data
{
    public class ToolAssemblyStageConfigSO : ScriptableObject
    {
        [field: SerializeField]
        public ToolAssemblyType AssemblyType { get; set; }
    }
}
