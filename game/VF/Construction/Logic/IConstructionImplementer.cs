namespace ElleLia.VF.Construction.Logic
{
    /// <summary>
    /// The element of a construction's container that links back to the construction.
    /// </summary>
    public interface IConstructionImplementer
    {
        public IConstruction Construction { get; }
    }
}
