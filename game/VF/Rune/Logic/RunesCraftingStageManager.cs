/*
 * A work-station stage holding one settable item scheme, which is null until assigned.
 */
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Rune.Logic
{
    public class RunesCraftingStageManager : WorkStationStageManager
    {
        public WorkStationItemSchemeSO ActiveScheme { get; set; }
    }
}
