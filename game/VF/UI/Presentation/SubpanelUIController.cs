using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.UI.Presentation
{
    /// <summary>
    /// A panel shown inside another; Selection is its marker in the parent panel.
    /// </summary>
    public abstract class SubpanelUIController : PanelController
    {
        protected RectTransform Selection { get; }

        protected SubpanelUIController(ref PanelControllerBaseData p_baseData) : base(ref p_baseData)
        {
            Selection = p_baseData.Selection;
        }
    }
}
