/*
 * Empty ScriptableObject asset used as an agriculture stage's definition.
 */
using UnityEngine;

namespace ElleLia.VF.Agriculture.Data
{
    public class AgricultureStageDefinitionSO : ScriptableObject
    {
    }
}
