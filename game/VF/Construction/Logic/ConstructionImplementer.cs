/*
 * Settable implementation of IConstructionImplementer holding one construction reference.
 */
namespace ElleLia.VF.Construction.Logic
{
    public class ConstructionImplementer : IConstructionImplementer
    {
        public IConstruction Construction { get; set; }
    }
}
