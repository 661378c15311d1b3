/*
 * Gives read-only access to the data of one animal.
 */
using ElleLia.VF.Breeding.Data;

namespace ElleLia.VF.Breeding.Logic
{
    public interface IAnimalObjectManager
    {
        AnimalData Data { get; }
    }
}
