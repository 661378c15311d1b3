/*
 * Base for ability tasks driven by work-station stages of one type. It listens to the player's
 * stage-change event, remembers the current stage when it is a TStageManager, and lets subclasses
 * attach their completion events through SubscribeEvents and UnsubscribeEvents. A stage the player
 * leaves while it is still processing is kept in _activeStages, so its events keep reaching the
 * task. Dispose unsubscribes every kept stage and clears the list.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Settlement.Logic;
using System.Collections.Generic;

namespace ElleLia.VF.Abilities.Data
{
    public abstract class AbilityProductionTaskSO<TStageManager> : AbilityTaskSO where TStageManager : class, IWorkStationStageManager
    {
        /// <summary>
        /// Stages left while still processing; their subclass subscriptions stay attached until the
        /// stage is left again while idle, or until Dispose runs.
        /// </summary>
        protected List<TStageManager> _activeStages = new List<TStageManager>();
        protected IWorkStationUserPlayerManager _userManager;

        private TStageManager _activeStage;

        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);
            
            _userManager = p_playerContainer.GetElement<IWorkStationUserPlayerManager>();
            _userManager.OnStageChanged += StageChangedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            
            _userManager.OnStageChanged -= StageChangedHandler;

            foreach (var activeStage in _activeStages)
            {
                UnsubscribeEvents(activeStage);
            }

            _activeStages.Clear();
            _activeStage = null;
        }

        private void StageChangedHandler(IWorkStationStageManager p_stageInterface)
        {
            // A null stage means the player left a station; it is handled only when a stage of
            // this task's type was active.
            if (p_stageInterface == null && _activeStage != null)
            {
                OnStageNulled();
                _activeStage = null;
                return;
            }

            // A stage of another type is ignored and leaves _activeStage as it was.
            if (p_stageInterface is not TStageManager stageManager)
                return;

            _activeStage = stageManager;
            OnStageChanged();
        }

        private void OnStageChanged()
        {
            // A stage already in the list still holds its subscriptions, and subscribing it again
            // would make each event complete the task twice.
            if (!_activeStages.Contains(_activeStage))
                SubscribeEvents(_activeStage);
        }

        private void OnStageNulled()
        {
            if (_activeStage.IsProcessing)
            {
                if (!_activeStages.Contains(_activeStage))
                    _activeStages.Add(_activeStage);
                return;
            }
            
            // An idle stage is unsubscribed as soon as the player leaves it, and dropped from the
            // list if it was kept before.
            UnsubscribeEvents(_activeStage);
            _activeStages.Remove(_activeStage);
        }

        protected virtual void SubscribeEvents(TStageManager p_stageManager) {}
        protected virtual void UnsubscribeEvents(TStageManager p_stageManager) {}
    }
}
