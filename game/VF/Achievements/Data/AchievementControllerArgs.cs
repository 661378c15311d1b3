/*
 * Constructor arguments for achievement controllers; carries the scene container.
 */
using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Achievements.Data
{
    public class AchievementControllerArgs
    {
        public ISceneContainer Container { get; set; }
    }
}
