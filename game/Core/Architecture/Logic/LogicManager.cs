namespace ElleLia.Core.Architecture.Logic
{
    /// <summary>
    /// A manager that lives in a container (scene or project); the container's owner registers it there.
    /// </summary>
    public abstract class LogicManager<TContainer>
    {
        protected TContainer Container { get; }

        protected LogicManager(TContainer p_container)
        {
            Container = p_container;
        }
    }
}
