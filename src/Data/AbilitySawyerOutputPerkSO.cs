/*
 * Perk that, when unlocked, passes each configured sawyer station reference amount to the
 * production scene manager. This changes sawyer output.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Sawyer Output Perk",
        fileName = "Ability_Sawyer_Output_Perk")]
    internal class AbilitySawyerOutputPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private SawyerStationReferenceAmount[] _referenceAmounts;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            IProductionSceneManager productionSceneManager = p_playerContainer.Scene.GetElement<IProductionSceneManager>(true);

            // Entries are applied in array order. An empty array applies nothing. If two entries
            // target the same station, the production manager's handling of repeated calls decides
            // which one wins.
            foreach (var referenceAmount in _referenceAmounts)
            {
                productionSceneManager.SetSawyerOutputAmount(referenceAmount);
            }
        }
    }
}
