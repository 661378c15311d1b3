/*
 * An empty asset type that is passed to effect data when it saves and loads.
 */
using UnityEngine;

namespace ElleLia.Core.Effects.Data
{
    public class EffectsDatabaseSO : ScriptableObject
    {
    }
}
