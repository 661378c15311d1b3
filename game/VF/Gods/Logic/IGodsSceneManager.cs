/*
 * Lets code supply favor points and effect time modifier terms.
 */
using ElleLia.Helpers;

namespace ElleLia.VF.Gods.Logic
{
    public interface IGodsSceneManager
    {
        event FloatDelegate OnGetFavorPointsModifier;
        event FloatDelegate OnGetEffectTimeModifier;
    }
}
