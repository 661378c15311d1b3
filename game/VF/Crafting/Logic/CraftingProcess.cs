/*
 * Holds the blueprint asset of one crafting process.
 */
using ElleLia.VF.Crafting.Data;

namespace ElleLia.VF.Crafting.Logic
{
    public class CraftingProcess
    {
        public CraftingBlueprintSO Blueprint { get; set; }
    }
}
