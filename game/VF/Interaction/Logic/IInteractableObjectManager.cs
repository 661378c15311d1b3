/*
 * Gives read-only access to an interactable's interaction definition asset.
 */
using ElleLia.VF.Interaction.Data;

namespace ElleLia.VF.Interaction.Logic
{
    public interface IInteractableObjectManager
    {
        InteractionDefinitionSO InteractionDefinition { get; }
    }
}
