/*
 * Holds a construction site's stages as a settable array.
 */
namespace ElleLia.VF.Construction.Logic
{
    public class ConstructionSite
    {
        public ConstructionStage[] Stages { get; set; }
    }
}
