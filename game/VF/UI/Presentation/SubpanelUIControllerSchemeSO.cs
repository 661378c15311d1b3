/*
 * An abstract panel controller scheme asset that adds no members of its own.
 */
using ElleLia.Core.UI.Logic;

namespace ElleLia.VF.UI.Presentation
{
    public abstract class SubpanelUIControllerSchemeSO : PanelControllerSchemeSO
    {
    }
}
