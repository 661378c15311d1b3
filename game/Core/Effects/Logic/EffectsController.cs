/*
 * Base for typed effects controllers. The scene manager picks one by its Definition, asks it to
 * CreateEffectData, then passes the data back to Add, which casts it to TData before calling
 * OnAdd.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;

namespace ElleLia.Core.Effects.Logic
{
    public abstract class EffectsController<TData, TDefinition> : IEffectsController
        where TData : IEffectData
        where TDefinition : EffectDefinitionSO
    {
        public EffectDefinitionSO Definition { get; }

        /// <summary>
        /// Leaves Definition null, so only a lookup with a null definition matches this controller.
        /// </summary>
        protected EffectsController() { }

        protected EffectsController(TDefinition p_definition)
        {
            Definition = p_definition;
        }

        public abstract IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions, IEffectParameters p_parameters);

        protected abstract void OnAdd(TData p_data);

        public void Add(IEffectData p_data)
        {
            OnAdd((TData)p_data);
        }
    }
}
