/*
 * Declares one float-modifier event for rune values, for subscribers to answer.
 */
using ElleLia.Helpers;

namespace ElleLia.VF.Rune.Logic
{
    public interface IRunesSceneManager
    {
        public event FloatDelegate OnGetRunesValueModifier;
    }
}
