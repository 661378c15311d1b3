/*
 * Empty ScriptableObject asset referenced from ExtractionConfigSO as its type.
 */
using UnityEngine;

namespace ElleLia.VF.Extraction.Data
{
    public class ExtractionTypeSO : ScriptableObject
    {
    }
}
