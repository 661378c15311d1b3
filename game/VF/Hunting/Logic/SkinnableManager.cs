/*
 * Interactable object that also holds its skinnable config asset.
 */
using ElleLia.VF.Hunting.Data;
using ElleLia.VF.Interaction.Logic;

namespace ElleLia.VF.Hunting.Logic
{
    public class SkinnableManager : InteractableObjectManager
    {
        public SkinnableConfigSO Config { get; set; }
    }
}
