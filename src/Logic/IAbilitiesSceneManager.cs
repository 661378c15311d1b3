/*
 * A scene-level contract exposing the ability controllers, their config, a lookup by scheme and an
 * event raised once abilities are loaded. Consumers treat a null Abilities as not yet loaded.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Abilities.Data;

namespace ElleLia.VF.Abilities.Logic
{
    public interface IAbilitiesSceneManager : ILogicManager<ISceneContainer>
    {
        public AbilitiesSceneConfigSO Config
        {
            get;
        }
        
        public AbilityController[] Abilities
        {
            get;
        }

        public event Action OnAbilitiesLoaded;

        public AbilityController GetAbility(AbilitySchemeSO p_scheme);
    }
}
