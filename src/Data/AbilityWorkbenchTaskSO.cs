/*
 * A task that completes when a workbench of a matching type crafts an item, optionally only a
 * specific item scheme. The flag check gates both subscription and unsubscription, so only
 * matching stage managers ever reach CraftedHandler. The crafted scheme is cached on completion so
 * GetExperience can scale the reward by its value afterwards.
 */
using ElleLia.VF.Production;
using ElleLia.VF.Production.Workbench.Logic;
using ElleLia.VF.Settlement.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Tasks/Ability Workbench Task",
        fileName = "Ability_Workbench_Task")]
    public class AbilityWorkbenchTaskSO : AbilityProductionTaskSO<WorkbenchStageManager>
    {
        [SerializeField]
        private WorkbenchType _workbenchType;

        [SerializeField]
        private WorkStationItemSchemeSO _itemScheme;

        private WorkStationItemSchemeSO _cacheScheme;

        protected override void SubscribeEvents(WorkbenchStageManager p_stageManager)
        {
            // HasFlag is true when every bit of the manager's type is set in _workbenchType, so
            // one task can listen to several workbench types at once.
            if (_workbenchType.HasFlag(p_stageManager.Config.Type))
            {
                p_stageManager.OnCrafted += CraftedHandler;
            }
        }

        protected override void UnsubscribeEvents(WorkbenchStageManager p_stageManager)
        {
            if (_workbenchType.HasFlag(p_stageManager.Config.Type))
            {
                p_stageManager.OnCrafted -= CraftedHandler;
            }
        }

        private void CraftedHandler(WorkStationItemSchemeSO p_scheme)
        {
            // A null _itemScheme accepts any crafted scheme.
            if (_itemScheme != null && _itemScheme != p_scheme)
            {
                return;
            }

            _cacheScheme = p_scheme;
            Complete();
        }

        public override float GetExperience()
        {
            if (_itemScheme != null)
            {
                return _experience;
            }

            // Relies on CraftedHandler having cached a scheme first. For example, a scheme value
            // of 3 and _experience of 10 yields 30.
            return _cacheScheme.ItemScheme.GetValue() * _experience;
        }
    }
}
