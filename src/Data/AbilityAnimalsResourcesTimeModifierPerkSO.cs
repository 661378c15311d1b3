/*
 * Perk that, when unlocked, subscribes to the breeding scene manager's animal-resources time query
 * and answers it with a fixed Inspector value. The manager decides how the value is applied; this
 * class only supplies it.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Breeding.Logic;
using ElleLia.VF.Gods.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Animals Resources Time Modifier Perk",
        fileName = "Ability_Animals_Resources_Time_Modifier_Perk")]
    internal class AbilityAnimalsResourcesTimeModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            // This subscribes only once per unlock, because AbilityPerkSO.Unlock calls OnUnlocked
            // only while the perk is still locked.
            p_playerContainer.Scene.GetElement<IBreedingSceneManager>(true).OnGetAnimalsResourcesTimeModifier += GetAnimalsResourcesTimeModifier;
        }

        private float GetAnimalsResourcesTimeModifier()
        {
            return _modifier;
        }
    }
}
