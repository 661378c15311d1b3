/*
 * Exposes one animal's data through IAnimalObjectManager, with a public setter.
 */
using ElleLia.VF.Breeding.Data;

namespace ElleLia.VF.Breeding.Logic
{
    public class AnimalObjectManager : IAnimalObjectManager
    {
        public AnimalData Data { get; set; }
    }
}
