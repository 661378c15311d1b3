/*
 * Holds an expedition's definition and a lose flag, both of which can be set freely.
 */
using ElleLia.VF.Raids.Data;

namespace ElleLia.VF.Raids.Logic
{
    public class ExpeditionController
    {
        public bool IsLose { get; set; }
        public ExpeditionDefinitionSO Definition { get; set; }
    }
}
