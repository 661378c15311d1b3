/*
 * A scene container whose link to its project can be set after creation.
 */
namespace ElleLia.Core.Architecture.Data
{
    public class SceneContainer : ElementsContainer, ISceneContainer
    {
        public IProjectContainer Project { get; set; }
    }
}
