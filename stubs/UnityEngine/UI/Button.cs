// Stand-in for the engine's UI Button: invoking onClick is a click.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        private ButtonClickedEvent _onClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick => _onClick;

        public class ButtonClickedEvent : UnityEvent
        {
        }
    }
}
