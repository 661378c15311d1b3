/*
 * Ability task completed when an animal of the configured scheme is removed from the breeding
 * scene with the slaughter flag. The breeding manager comes from the scene, and removals are
 * filtered first by flag and then by scheme.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Breeding.Data;
using ElleLia.VF.Breeding.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Slaught Animal Task", 
        fileName = "Ability_Slaught_Animal_Task")]
    public class AbilitySlaughtAnimalTaskSO : AbilityTaskSO
    {
        [SerializeField] private AnimalSchemeSO _animalScheme;

        private IBreedingSceneManager _breedingManager;
        
        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _breedingManager = p_playerContainer.Scene.GetElement<IBreedingSceneManager>();
            _breedingManager.OnAnimalRemoved += AnimalRemovedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            
            _breedingManager.OnAnimalRemoved -= AnimalRemovedHandler;
        }
        
        private void AnimalRemovedHandler(IAnimalObjectManager p_animalManager, AnimalRemoveFlag p_removeFlag)
        {
            // Removals for any other reason are skipped before the animal's data is read.
            if (p_removeFlag != AnimalRemoveFlag.Slaught)
                return;

            // The scheme is read from the animal's data and compared by reference with the asset
            // field.
            if (p_animalManager.Data.Scheme != _animalScheme)
                return;
            
            Complete();
        }
    }
}
