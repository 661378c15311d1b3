/*
 * Reason passed with a removed animal: Slaught or Died.
 */
namespace ElleLia.VF.Breeding.Data
{
    public enum AnimalRemoveFlag
    {
        Slaught,
        Died
    }
}
