/*
 * An interactable object that also holds the current agriculture stage controller.
 */
using ElleLia.VF.Interaction.Logic;

namespace ElleLia.VF.Agriculture.Logic
{
    public class AgricultureInteractableManager : InteractableObjectManager
    {
        public AgricultureStageController CurrentController { get; set; }
    }
}
