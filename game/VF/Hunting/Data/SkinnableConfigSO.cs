/*
 * Empty ScriptableObject asset used as a skinnable object's config.
 */
using UnityEngine;

namespace ElleLia.VF.Hunting.Data
{
    public class SkinnableConfigSO : ScriptableObject
    {
    }
}
