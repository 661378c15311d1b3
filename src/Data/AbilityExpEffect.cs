/*
 * Effect type that carries ability experience rewards. The nested Parameters class describes which
 * abilities receive experience and how much. The nested Data class bundles a container, the
 * effect's conditions and those parameters for the effects system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;
using UnityEngine;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Settlement.Data;
using ElleLia.Core.Statistics.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Abilities.Data
{

    public sealed class AbilityExpEffect
    {
        /// <summary>
        /// Effect data with Single affection. Save and Load have no body, so these instances
        /// persist nothing themselves.
        /// </summary>
        public class Data : IEffectData
        {
            private IObjectContainer _container;
            public IObjectContainer Container => _container;

            private ICondition[] _conditions;
            public ICondition[] Conditions => _conditions;

            private Parameters _params;
            public Parameters Params => _params;

            public AffectionType AffectionType => AffectionType.Single;

            public Data(IObjectContainer p_container, ICondition[] p_conditions, Parameters p_parameters)
            {
                _container = p_container;
                _conditions = p_conditions;
                _params = p_parameters;
            }

            /// <summary>
            /// The parameterless constructor leaves the container, conditions and parameters null
            /// until they are assigned elsewhere.
            /// </summary>
            public Data() { }

            public void Save(ISaveRegisterController p_register, EffectsDatabaseSO p_effectsDatabase)
            {
            }

            public void Load(ILoadRegisterController p_register, EffectsDatabaseSO p_effectsDatabase, IProjectContainer p_container)
            {
            }
        }

        [Serializable]
        public class Parameters : IEffectParameters
        {

            /// <summary>
            /// All flags every ability instead of the Abilities list. ExpToAdd is held at 0 or more
            /// in the Inspector and defaults to 100.
            /// </summary>
            public bool All;
            public List<AbilitySchemeSO> Abilities;
            [UnityEngine.Min(0)]
            public int ExpToAdd = 100;

            /// <summary>
            /// This is a shallow copy: the new Parameters shares the same Abilities list object, so
            /// changing the list through either copy affects both.
            /// </summary>
            public IEffectParameters Copy()
            {
                return new Parameters() { All = All, Abilities = Abilities, ExpToAdd = ExpToAdd };
            }



        }
    }

}
