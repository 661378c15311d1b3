/*
 * The contract for the production scene. It has five modifier events that subscribers answer with
 * floats, and two methods that register sawyer output amounts and work-station scheme replacements
 * with the manager.
 */
using ElleLia.Helpers;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Settlement.Data;

namespace ElleLia.VF.Production.Logic
{
    public interface IProductionSceneManager
    {
        event FloatDelegate OnGetArmorsAndShieldsStatisticsModifier;
        event FloatDelegate OnGetClothsDurabilityModifier;
        event FloatDelegate OnGetPotionsModifier;
        event FloatDelegate OnGetTanningCauldronTimeModifier;
        event FloatDelegate OnGetToolsDurabilityModifier;

        void SetSawyerOutputAmount(SawyerStationReferenceAmount p_referenceAmount);
        void AddSchemeReplacement(WorkStationSchemeReplacement p_replacement);
    }
}
