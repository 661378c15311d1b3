using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Agriculture.Logic
{
    public class AgricultureSceneManager : LogicManager<ISceneContainer>, IAgricultureSceneManager
    {
        private readonly Dictionary<object, float> _playerGrowMultipliers = new Dictionary<object, float>();

        public AgricultureSceneManager(ISceneContainer p_container) : base(p_container) { }

        /// <summary>
        /// A second multiplier under the same key replaces the first.
        /// </summary>
        public void AddPlayerGrowMultiplier(object p_key, float p_multiplier)
        {
            _playerGrowMultipliers[p_key] = p_multiplier;
        }

        /// <summary>
        /// The product of all multipliers; 1 when there are none.
        /// </summary>
        public float GetPlayerGrowMultiplier()
        {
            var result = 1f;

            foreach (var multiplier in _playerGrowMultipliers.Values)
            {
                result *= multiplier;
            }

            return result;
        }
    }
}
