/*
 * Holds one animal's scheme asset, settable by any caller.
 */
namespace ElleLia.VF.Breeding.Data
{
    public class AnimalData
    {
        public AnimalSchemeSO Scheme { get; set; }
    }
}
