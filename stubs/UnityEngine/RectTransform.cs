// Stand-in for the engine's RectTransform: the Transform of a UI element.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
    }
}
