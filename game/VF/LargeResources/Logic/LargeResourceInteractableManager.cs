/*
 * Implements the member-less ILargeResourceInteractableManager and adds no state or behavior.
 */
namespace ElleLia.VF.LargeResources.Logic
{
    public class LargeResourceInteractableManager : ILargeResourceInteractableManager
    {
    }
}
