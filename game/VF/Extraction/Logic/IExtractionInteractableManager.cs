/*
 * Gives read-only access to an extraction site's config asset.
 */
using ElleLia.VF.Extraction.Data;

namespace ElleLia.VF.Extraction.Logic
{
    public interface IExtractionInteractableManager
    {
        public ExtractionConfigSO Config { get; }
    }
}
