using UnityEngine;

namespace ElleLia.Core.UI.Data
{
    /// <summary>
    /// The parts of a panel, by index.
    /// </summary>
    public class PanelReferences : MonoBehaviour
    {
        [SerializeField]
        private UiElement[] _panelElements;

        public UiElement[] PanelElements => _panelElements;
    }
}
