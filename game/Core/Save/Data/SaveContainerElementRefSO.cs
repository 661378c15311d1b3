using UnityEngine;

namespace ElleLia.Core.Save.Data
{
    /// <summary>
    /// Names one register of the saved game.
    /// </summary>
    public class SaveContainerElementRefSO : ScriptableObject
    {
    }
}
