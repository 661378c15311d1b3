namespace ElleLia.VF.Save.Logic
{
    public interface ISaveProjectManager
    {
        /// <summary>
        /// True while a saved game is being loaded.
        /// </summary>
        bool IsLoadingGame { get; }
    }
}
