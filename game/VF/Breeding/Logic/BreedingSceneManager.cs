/*
 * Breeding scene hub: RemoveAnimal broadcasts a removed animal with its reason, and the resources
 * time modifier sums what every subscribed handler returns.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;
using ElleLia.VF.Breeding.Data;

namespace ElleLia.VF.Breeding.Logic
{
    public class BreedingSceneManager : LogicManager<ISceneContainer>, IBreedingSceneManager
    {
        public event FloatDelegate OnGetAnimalsResourcesTimeModifier;
        public event Action<IAnimalObjectManager, AnimalRemoveFlag> OnAnimalRemoved;

        public BreedingSceneManager(ISceneContainer p_container) : base(p_container) { }

        /// <summary>
        /// No handlers gives 0; handlers returning 0.5 and 0.25 give 0.75.
        /// </summary>
        public float GetAnimalsResourcesTimeModifier() => OnGetAnimalsResourcesTimeModifier?.InvokeAllMembers() ?? 0;

        public void RemoveAnimal(IAnimalObjectManager p_animal, AnimalRemoveFlag p_removeFlag)
        {
            OnAnimalRemoved?.Invoke(p_animal, p_removeFlag);
        }
    }
}
