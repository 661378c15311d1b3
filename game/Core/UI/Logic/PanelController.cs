using ElleLia.Core.Architecture.Data;
using ElleLia.Core.UI.Data;

namespace ElleLia.Core.UI.Logic
{
    /// <summary>
    /// The logic of a panel. The UI calls OnStart once, then PreActivationLogic and ActivationLogic when the panel
    /// opens and PreDeactivationLogic and DeactivationLogic when it closes.
    /// </summary>
    public abstract class PanelController
    {
        protected ISceneContainer SceneContainer { get; }
        protected PanelReferences PanelReferences { get; }

        protected PanelController(ref PanelControllerBaseData p_baseData)
        {
            SceneContainer = p_baseData.SceneContainer;
            PanelReferences = p_baseData.PanelReferences;
        }

        public virtual void OnStart() { }

        public virtual void PreActivationLogic() { }

        public virtual void ActivationLogic() { }

        public virtual void PreDeactivationLogic() { }

        public virtual void DeactivationLogic() { }
    }
}
