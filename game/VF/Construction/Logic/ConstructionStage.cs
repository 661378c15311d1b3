/*
 * Holds one construction stage's elements as a settable array.
 */
namespace ElleLia.VF.Construction.Logic
{
    public class ConstructionStage
    {
        public ConstructionStageElement[] Elements { get; set; }
    }
}
