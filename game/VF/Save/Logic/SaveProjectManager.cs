/*
 * Keeps a loading flag and, for each save-container reference, the last register that
 * SaveSceneManager stored for it.
 */
using System.Collections.Generic;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;

namespace ElleLia.VF.Save.Logic
{
    /// <summary>
    /// Holds the saved game across scenes.
    /// </summary>
    public class SaveProjectManager : ISaveProjectManager
    {
        /// <summary>
        /// This property is writable here but read-only through ISaveProjectManager.
        /// </summary>
        public bool IsLoadingGame { get; set; }

        public Dictionary<SaveContainerElementRefSO, SaveRegisterController> SavedRegisters { get; } = new Dictionary<SaveContainerElementRefSO, SaveRegisterController>();
    }
}
