using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Technology.Data;

namespace ElleLia.VF.Technology.Logic
{
    /// <summary>
    /// One requirement of a technology, checked against the scene.
    /// </summary>
    public abstract class TechnologyRequirementController<TData> where TData : TechnologyRequirementData
    {
        protected TData _data;

        public void Init(ISceneContainer p_sceneContainer, TechnologiesContainer p_technologiesContainer, TData p_data)
        {
            _data = p_data;
            OnInit(p_sceneContainer, p_technologiesContainer);
        }

        public void Dispose()
        {
            OnDispose();
        }

        /// <summary>
        /// The requirement's line of the technology's info, from a format the UI supplies.
        /// </summary>
        public string GetInfo(string p_infoFormat)
        {
            return GetFormatted(p_infoFormat);
        }

        public abstract bool CheckRequirement();

        public abstract void Process();

        protected abstract void OnInit(ISceneContainer p_sceneContainer, TechnologiesContainer p_technologiesContainer);

        protected abstract void OnDispose();

        protected abstract string GetFormatted(string p_infoFormat);
    }
}
