/*
 * Holds an agriculture stage's definition asset, settable by any caller.
 */
using ElleLia.VF.Agriculture.Data;

namespace ElleLia.VF.Agriculture.Logic
{
    public class AgricultureStageController
    {
        public AgricultureStageDefinitionSO Definition { get; set; }
    }
}
