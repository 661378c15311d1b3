/*
 * Breeding events to subscribe to: resources time modifier providers and animal removal notices.
 */
using System;
using ElleLia.Helpers;
using ElleLia.VF.Breeding.Data;

namespace ElleLia.VF.Breeding.Logic
{
    public interface IBreedingSceneManager
    {
        event FloatDelegate OnGetAnimalsResourcesTimeModifier;
        event Action<IAnimalObjectManager, AnimalRemoveFlag> OnAnimalRemoved;
    }
}
