/*
 * Empty ScriptableObject asset referenced by a crafting process as its blueprint.
 */
using UnityEngine;

namespace ElleLia.VF.Crafting.Data
{
    public class CraftingBlueprintSO : ScriptableObject
    {
    }
}
