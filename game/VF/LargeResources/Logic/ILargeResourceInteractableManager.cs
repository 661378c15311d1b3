/*
 * An interface with no members, so any class can implement it without adding code.
 */
namespace ElleLia.VF.LargeResources.Logic
{
    public interface ILargeResourceInteractableManager
    {
    }
}
