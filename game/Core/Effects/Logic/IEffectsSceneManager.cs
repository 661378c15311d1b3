/*
 * Lets systems register their effects controllers with the scene's effects manager.
 */
namespace ElleLia.Core.Effects.Logic
{
    public interface IEffectsSceneManager
    {
        void AddEffectsController(IEffectsController p_controller);
    }
}
