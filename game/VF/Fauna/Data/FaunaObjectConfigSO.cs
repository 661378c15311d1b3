/*
 * Empty ScriptableObject asset used as a fauna object's config.
 */
using UnityEngine;

namespace ElleLia.VF.Fauna.Data
{
    public class FaunaObjectConfigSO : ScriptableObject
    {
    }
}
