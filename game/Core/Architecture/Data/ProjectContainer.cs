/*
 * A project container whose player can be replaced and whose databases start empty.
 */
namespace ElleLia.Core.Architecture.Data
{
    public class ProjectContainer : ElementsContainer, IProjectContainer
    {
        public IObjectContainer Player { get; set; }
        public DatabasesContainer Databases { get; set; } = new DatabasesContainer();
    }
}
