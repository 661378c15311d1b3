/*
 * Effect parameters that can produce a copy of themselves through Copy.
 */
namespace ElleLia.Core.Effects.Data
{
    public interface IEffectParameters
    {
        IEffectParameters Copy();
    }
}
