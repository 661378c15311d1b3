// Stand-in for the engine's CanvasGroup: holds the opacity of a UI group.
namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}
