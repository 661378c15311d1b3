// Stand-in for the engine's RaycastHit: the physics hit passed along with interactions (no data here).
namespace UnityEngine
{
    public struct RaycastHit
    {
    }
}
