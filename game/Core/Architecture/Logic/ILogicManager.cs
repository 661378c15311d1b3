/*
 * A lifecycle contract for a manager: InitializeElement starts it and DisposeElement ends it.
 */
namespace ElleLia.Core.Architecture.Logic
{
    public interface ILogicManager<TContainer>
    {
        void InitializeElement();
        void DisposeElement();
    }
}
