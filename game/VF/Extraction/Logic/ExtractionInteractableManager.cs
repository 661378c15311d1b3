/*
 * Holds an extraction site's config asset, settable by any caller.
 */
using ElleLia.VF.Extraction.Data;

namespace ElleLia.VF.Extraction.Logic
{
    public class ExtractionInteractableManager : IExtractionInteractableManager
    {
        public ExtractionConfigSO Config { get; set; }
    }
}
