/*
 * Achievement scheme asset that creates a MaxAbilitiesAchievementController and passes it the
 * arguments it receives.
 */
using ElleLia.VF.Achievements.Data;
using ElleLia.VF.Achievements.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    [CreateAssetMenu(menuName = "Schemes/Abilities/Max Abilities Constructions Achievement")]
    public class MaxAbilitiesAchievementsSchemeSO : AchievementSchemeSO {
        protected override AchievementController OnCreateController(AchievementControllerArgs p_args) {
            return new MaxAbilitiesAchievementController(p_args);
        }
    }
}
