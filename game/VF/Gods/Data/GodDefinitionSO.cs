/*
 * Empty ScriptableObject asset passed as the god in ritual events.
 */
using UnityEngine;

namespace ElleLia.VF.Gods.Data
{
    public class GodDefinitionSO : ScriptableObject
    {
    }
}
