/*
 * Perk that, when unlocked, subscribes to the production scene manager's tools durability query
 * and answers with a fixed Inspector value.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Tools Durability Modifier Perk",
        fileName = "Ability_Tools_Durability_Modifier_Perk")]
    internal class AbilityToolsDurabilityModiferPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _durabilityModifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IProductionSceneManager>(true).OnGetToolsDurabilityModifier += GetToolsDurabilityModifier;
        }

        /// <summary>
        /// Returns _durabilityModifier unchanged; how it affects tool durability is decided by the
        /// production manager.
        /// </summary>
        private float GetToolsDurabilityModifier()
        {
            return _durabilityModifier;
        }
    }
}
