/*
 * Gathers production modifiers and station settings for a scene. Each Get…Modifier method raises
 * its event and returns the result of InvokeAllMembers, or 0 when nothing is subscribed. The two
 * register methods append to lists, which the read-only properties expose.
 */
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Settlement.Data;

namespace ElleLia.VF.Production.Logic
{
    public class ProductionSceneManager : LogicManager<ISceneContainer>, IProductionSceneManager
    {
        /// <summary>
        /// SetSawyerOutputAmount appends to this list and nothing here ever clears it, so repeated
        /// calls, duplicates and nulls all accumulate.
        /// </summary>
        private readonly List<SawyerStationReferenceAmount> _sawyerOutputAmounts = new List<SawyerStationReferenceAmount>();
        private readonly List<WorkStationSchemeReplacement> _schemeReplacements = new List<WorkStationSchemeReplacement>();

        public event FloatDelegate OnGetArmorsAndShieldsStatisticsModifier;
        public event FloatDelegate OnGetClothsDurabilityModifier;
        public event FloatDelegate OnGetPotionsModifier;
        public event FloatDelegate OnGetTanningCauldronTimeModifier;
        public event FloatDelegate OnGetToolsDurabilityModifier;

        /// <summary>
        /// Both properties return the live lists, so additions made later show through a reference
        /// obtained earlier.
        /// </summary>
        public IReadOnlyList<SawyerStationReferenceAmount> SawyerOutputAmounts => _sawyerOutputAmounts;
        public IReadOnlyList<WorkStationSchemeReplacement> SchemeReplacements => _schemeReplacements;

        public ProductionSceneManager(ISceneContainer p_container) : base(p_container) { }

        /// <summary>
        /// A null event means there is no subscriber, and ?? turns that case into 0 without calling
        /// InvokeAllMembers.
        /// </summary>
        public float GetArmorsAndShieldsStatisticsModifier() => OnGetArmorsAndShieldsStatisticsModifier?.InvokeAllMembers() ?? 0;

        public float GetClothsDurabilityModifier() => OnGetClothsDurabilityModifier?.InvokeAllMembers() ?? 0;

        public float GetPotionsModifier() => OnGetPotionsModifier?.InvokeAllMembers() ?? 0;

        public float GetTanningCauldronTimeModifier() => OnGetTanningCauldronTimeModifier?.InvokeAllMembers() ?? 0;

        public float GetToolsDurabilityModifier() => OnGetToolsDurabilityModifier?.InvokeAllMembers() ?? 0;

        /// <summary>
        /// This adds rather than replaces: two calls leave two entries in SawyerOutputAmounts.
        /// </summary>
        public void SetSawyerOutputAmount(SawyerStationReferenceAmount p_referenceAmount)
        {
            _sawyerOutputAmounts.Add(p_referenceAmount);
        }

        public void AddSchemeReplacement(WorkStationSchemeReplacement p_replacement)
        {
            _schemeReplacements.Add(p_replacement);
        }
    }
}
