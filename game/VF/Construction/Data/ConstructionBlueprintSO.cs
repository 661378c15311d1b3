/*
 * Empty ScriptableObject asset; ConstructionSceneManager groups constructions by it.
 */
using UnityEngine;

namespace ElleLia.VF.Construction.Data
{
    public class ConstructionBlueprintSO : ScriptableObject
    {
    }
}
