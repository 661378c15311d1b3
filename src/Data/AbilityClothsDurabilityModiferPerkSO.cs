/*
 * Perk that, when unlocked, attaches to the production scene manager's cloths durability query and
 * answers with a fixed Inspector value. The production side decides how the returned value changes
 * durability.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Cloths Durability Modifier Perk",
        fileName = "Ability_Cloths_Durability_Modifier_Perk")]
    internal class AbilityClothsDurabilityModiferPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _durabilityModifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            // This registers once per unlock, because the base Unlock skips OnUnlocked when the
            // perk is already unlocked.
            p_playerContainer.Scene.GetElement<IProductionSceneManager>(true).OnGetClothsDurabilityModifier += GetClothsDurabilityModifier;
        }

        private float GetClothsDurabilityModifier()
        {
            return _durabilityModifier;
        }
    }
}
