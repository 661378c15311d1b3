/*
 * Registers a keyed player grow multiplier; reusing a key replaces it.
 */
namespace ElleLia.VF.Agriculture.Logic
{
    public interface IAgricultureSceneManager
    {
        void AddPlayerGrowMultiplier(object p_key, float p_multiplier);
    }
}
