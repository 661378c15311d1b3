/*
 * Perk that, when unlocked, registers each configured work-station scheme replacement with the
 * production scene manager.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Tanning Rack Schemes Perk",
        fileName = "Ability_Tanning_Rack_Schemes_Perk")]
    internal class AbilityTanningRackSchemesPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private WorkStationSchemeReplacement[] _replacements;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            IProductionSceneManager productionSceneManager = p_playerContainer.Scene.GetElement<IProductionSceneManager>(true);

            // Replacements are added one by one in array order. An empty array adds nothing, and
            // the production manager handles any duplicate entries.
            foreach (var replacement in _replacements)
            {
                productionSceneManager.AddSchemeReplacement(replacement);
            }
        }
    }
}
