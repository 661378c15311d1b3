// Stand-in for the engine's Sprite: a blank placeholder image.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }
}
