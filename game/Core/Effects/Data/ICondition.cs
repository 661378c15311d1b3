/*
 * An empty marker interface for the conditions attached to effect data.
 */
namespace ElleLia.Core.Effects.Data
{
    public interface ICondition
    {
    }
}
