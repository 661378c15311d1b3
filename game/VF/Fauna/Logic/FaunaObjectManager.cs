/*
 * Holds one fauna object's config asset, settable by any caller.
 */
using ElleLia.VF.Fauna.Data;

namespace ElleLia.VF.Fauna.Logic
{
    public class FaunaObjectManager
    {
        public FaunaObjectConfigSO Config { get; set; }
    }
}
