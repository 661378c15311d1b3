/*
 * Shows a fading popup for each ability level-up, one at a time. Activation subscribes to
 * OnAbilitiesLoaded and to each ability's OnLevel, and deactivation removes both subscriptions.
 * Level-ups raised during a save load are ignored. While a popup is running, further level-ups
 * wait in a queue, and the fade-out completion callback either starts the next popup or clears
 * _currentCoroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Save.Logic;
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Abilities.Presentation
{
    public partial class LevelUpInfoUiController : PanelController
    {
        public LevelUpInfoUiController(ref PanelControllerBaseData p_baseData, AbilitiesSceneConfigSO p_config) : base(ref p_baseData)
        {
            _config = p_config;
            _levelUpEvent = p_config.LevelUpEvent;

            _saveProjectManager = SceneContainer.Project.GetElement<ISaveProjectManager>(true);
        }

        public override void OnStart()
        {
            _label = PanelReferences.PanelElements[1].GetReference<TextMeshProUGUI>("Label");
            _description = PanelReferences.PanelElements[1].GetReference<TextMeshProUGUI>("Description");
            _mainGroup = PanelReferences.PanelElements[1].GetReference<CanvasGroup>("Group");
            
            _abilitiesSceneManager = SceneContainer.GetElement<IAbilitiesSceneManager>(true);
            _coroutinesSceneManager = SceneContainer.GetElement<ICoroutinesSceneManager>(true);
        }

        public override void ActivationLogic()
        {
            base.ActivationLogic();
            _mainGroup.alpha = 0f;

            _abilitiesSceneManager.OnAbilitiesLoaded += SetupAbilities;
            // Abilities loaded before a reactivation get their level handlers back.
            if (_abilitiesSceneManager.Abilities != null)
            {
                SetupAbilities();
            }

            // The queue is recreated on every activation, so entries left over from an earlier
            // activation are dropped.
            _queue = new Queue<Tuple<AbilityController, int>>();
        }

        public override void DeactivationLogic()
        {
            base.DeactivationLogic();
            
            _abilitiesSceneManager.OnAbilitiesLoaded -= SetupAbilities;
            // With no abilities loaded there are no OnLevel handlers to remove.
            if (_abilitiesSceneManager.Abilities == null)
            {
                return;
            }

            foreach (AbilityController t_ability in _abilitiesSceneManager.Abilities)
            {
                t_ability.OnLevel -= LevelUpHandler;
            }
        }

        private void SetupAbilities()
        {
            foreach (AbilityController t_ability in _abilitiesSceneManager.Abilities)
            {
                // Removing before adding keeps each ability at a single subscription, even when
                // this runs from both activation and the load event.
                t_ability.OnLevel -= LevelUpHandler;
                t_ability.OnLevel += LevelUpHandler;
            }
        }

        private void LevelUpHandler(AbilityController p_controller, int p_level)
        {
            // Levels restored while loading a game show no popup.
            if (_saveProjectManager.IsLoadingGame)
            {
                return;
            }
            
            // A non-null coroutine means a popup is on screen, so the new level waits its turn.
            if (_currentCoroutine != null)
            {
                _queue.Enqueue(Tuple.Create(p_controller, p_level));
                return;
            }

            _currentCoroutine = _coroutinesSceneManager.StartCoroutine(ShowLevelUpProcess(Tuple.Create(p_controller, p_level)),
                this);
        }

        private IEnumerator ShowLevelUpProcess(Tuple<AbilityController, int> p_abilityLevelTuple)
        {
            _label.text = _config.LevelUpText.GetLocalizedString();
            // For example, an ability named Mining at level 3, with a level text of "Level {0}",
            // gives "Mining - Level 3" with the level part colored.
            _description.text =
                $"{p_abilityLevelTuple.Item1.AbilityScheme.Name} - <color=#FFB836>{string.Format(_config.LevelText.GetLocalizedString(), p_abilityLevelTuple.Item2)}</color>";

            _levelUpEvent?.Post(SceneContainer.Project.Player.GameObject);

            // Waiting for the tween's completion lets the fade finish before the visible period starts.
            yield return _mainGroup.DOFade(1f, _config.FadeInValue).WaitForCompletion();

            yield return new WaitForSeconds(_config.VisibilityTime);

            // Chaining from the fade-out's completion callback means the next popup only starts
            // once this one is fully hidden.
            yield return _mainGroup.DOFade(0f, _config.FadeOutValue).OnComplete(() =>
            {
                if (_queue.TryDequeue(out Tuple<AbilityController, int> t_data))
                {
                    _currentCoroutine = _coroutinesSceneManager.StartCoroutine(ShowLevelUpProcess(t_data),
                        this);
                    return;
                }

                _currentCoroutine = null;
            });
        }
    }
}
