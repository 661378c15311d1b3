/*
 * Extraction config asset; [field: SerializeField] lets the inspector set Type.
 */
using UnityEngine;

namespace ElleLia.VF.Extraction.Data
{
    public class ExtractionConfigSO : ScriptableObject
    {
        [field: SerializeField]
        public ExtractionTypeSO Type { get; set; }
    }
}
