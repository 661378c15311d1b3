/*
 * Holds the fields of LevelUpInfoUiController. The config, the sound event and the save manager
 * are readonly and can be set only in a constructor. The text fields, canvas group, scene
 * managers, queue and coroutine handle are writable and null until assigned.
 */
using System;
using System.Collections.Generic;
using ElleLia.Core.Management.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Save.Logic;
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Abilities.Presentation
{
    public partial class LevelUpInfoUiController
    {
        private readonly AbilitiesSceneConfigSO _config;
        private readonly AK.Wwise.Event _levelUpEvent;
        private readonly ISaveProjectManager _saveProjectManager;

        private TextMeshProUGUI _label;
        private TextMeshProUGUI _description;
        private CanvasGroup _mainGroup;
        private IAbilitiesSceneManager _abilitiesSceneManager;
        private ICoroutinesSceneManager _coroutinesSceneManager;

        /// <summary>
        /// Each queued entry pairs an ability controller with an integer.
        /// </summary>
        private Queue<Tuple<AbilityController, int>> _queue;
        private Coroutine _currentCoroutine;
    }
}
