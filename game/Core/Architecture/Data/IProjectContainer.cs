/*
 * A project-wide view: the current player, the databases, and lookup of project managers by type.
 */
namespace ElleLia.Core.Architecture.Data
{
    public interface IProjectContainer
    {
        IObjectContainer Player { get; }
        DatabasesContainer Databases { get; }

        T GetElement<T>(bool p_required = true) where T : class;
    }
}
