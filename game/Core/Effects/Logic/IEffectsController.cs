/*
 * The non-generic face of an effects controller, so that the scene manager can keep controllers of
 * different data types in one list.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;

namespace ElleLia.Core.Effects.Logic
{
    public interface IEffectsController
    {
        EffectDefinitionSO Definition { get; }

        IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions, IEffectParameters p_parameters);
        void Add(IEffectData p_data);
    }
}
