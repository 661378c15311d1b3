// Stand-in for the engine's Behaviour: the base of components that can be enabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
    }
}
