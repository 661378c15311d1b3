// Stand-in for the engine's UI Slider: holds its value.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }
}
