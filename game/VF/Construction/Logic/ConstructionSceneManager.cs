/*
 * Tracks the scene's constructions grouped by blueprint and relays construction events.
 * AddConstruction files a construction in its blueprint's list and then announces it;
 * BuildConstruction only announces, leaving the lookup and the construction's state untouched. The
 * construct speed modifier is the sum of every subscribed handler's result.
 */
using System;
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;
using ElleLia.VF.Construction.Data;

namespace ElleLia.VF.Construction.Logic
{
    public class ConstructionSceneManager : LogicManager<ISceneContainer>, IConstructionSceneManager
    {
        private readonly Dictionary<ConstructionBlueprintSO, List<IConstruction>> _constructionsLookup =
            new Dictionary<ConstructionBlueprintSO, List<IConstruction>>();

        public IReadOnlyDictionary<ConstructionBlueprintSO, List<IConstruction>> ConstructionsLookup => _constructionsLookup;

        public event Action<IConstruction> OnConstructionAdded;
        public event Action<IConstruction> OnConstructionBuilt;
        public event FloatDelegate OnGetConstructSpeedModifier;

        public ConstructionSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        /// <summary>
        /// Files the construction under its blueprint, then raises OnConstructionAdded.
        /// </summary>
        public void AddConstruction(IConstruction p_construction)
        {
            // The first construction of a blueprint creates its list; a null Blueprint makes the
            // dictionary throw ArgumentNullException.
            if (!_constructionsLookup.TryGetValue(p_construction.Blueprint, out var constructions))
            {
                constructions = new List<IConstruction>();
                _constructionsLookup.Add(p_construction.Blueprint, constructions);
            }

            // Adding the same construction again lists it twice.
            constructions.Add(p_construction);
            OnConstructionAdded?.Invoke(p_construction);
        }

        public void BuildConstruction(IConstruction p_construction)
        {
            OnConstructionBuilt?.Invoke(p_construction);
        }

        /// <summary>
        /// 0 with no subscribers; handlers returning 0.5 and 0.25 give 0.75.
        /// </summary>
        public float GetConstructSpeedModifier() => OnGetConstructSpeedModifier?.InvokeAllMembers() ?? 0;
    }
}
