/*
 * Empty ScriptableObject asset passed as the config in ritual events.
 */
using UnityEngine;

namespace ElleLia.VF.Gods.Data
{
    public class RituralConfigSO : ScriptableObject
    {
    }
}
