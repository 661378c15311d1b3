/*
 * A construction's state: Active or Built.
 */
namespace ElleLia.VF.Construction.Data
{
    public enum ConstructionState
    {
        Active,
        Built
    }
}
