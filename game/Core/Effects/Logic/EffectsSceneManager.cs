/*
 * Holds the scene's effects controllers and applies an effect by finding the controller for its
 * definition. That one controller both creates the effect's data and receives it, which keeps the
 * data's type matched to the controller.
 */
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Data;

namespace ElleLia.Core.Effects.Logic
{
    public class EffectsSceneManager : LogicManager<ISceneContainer>, IEffectsSceneManager
    {
        private readonly List<IEffectsController> _controllers = new List<IEffectsController>();

        public EffectsSceneManager(ISceneContainer p_container) : base(p_container) { }

        public void AddEffectsController(IEffectsController p_controller)
        {
            _controllers.Add(p_controller);
        }

        /// <summary>
        /// The controller registered for the definition creates the effect's data and adds it.
        /// </summary>
        public void ApplyEffect(IObjectContainer p_container, EffectDefinitionSO p_definition, IEffectParameters p_parameters, ICondition[] p_conditions = null)
        {
            // First throws InvalidOperationException when no controller has this definition; when
            // several do, the earliest registered is used.
            IEffectsController controller = _controllers.First(registered => registered.Definition == p_definition);
            // Conditions may be null, which is the default, and are passed on unchanged.
            controller.Add(controller.CreateEffectData(p_container, p_conditions, p_parameters));
        }
    }
}
