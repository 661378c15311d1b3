/*
 * Base interactable holding a settable definition; agriculture, feeder, stump and skinnable
 * managers extend it.
 */
using ElleLia.VF.Interaction.Data;

namespace ElleLia.VF.Interaction.Logic
{
    public class InteractableObjectManager : IInteractableObjectManager
    {
        public InteractionDefinitionSO InteractionDefinition { get; set; }
    }
}
