/*
 * A scene manager whose GetRunesValueModifier returns the result of InvokeAllMembers over
 * OnGetRunesValueModifier, or 0 when nothing is subscribed.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;

namespace ElleLia.VF.Rune.Logic
{
    public class RunesSceneManager : LogicManager<ISceneContainer>, IRunesSceneManager
    {
        public event FloatDelegate OnGetRunesValueModifier;

        public RunesSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        public float GetRunesValueModifier() => OnGetRunesValueModifier?.InvokeAllMembers() ?? 0;
    }
}
