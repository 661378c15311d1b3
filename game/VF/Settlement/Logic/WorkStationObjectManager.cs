/*
 * Keeps a station's stages in insertion order and links each one back to the station when it is
 * added.
 */
using System.Collections.Generic;

namespace ElleLia.VF.Settlement.Logic
{
    public class WorkStationObjectManager
    {
        private readonly List<WorkStationStageManager> _stages = new List<WorkStationStageManager>();

        /// <summary>
        /// The first added stage that is a T, or null.
        /// </summary>
        public T GetStage<T>() where T : class, IWorkStationStageManager
        {
            foreach (var stage in _stages)
            {
                // The is T check also matches subclasses, so GetStage<WorkStationStageManager>()
                // returns the first stage of any kind.
                if (stage is T result)
                {
                    return result;
                }
            }

            return null;
        }

        public void AddStage(WorkStationStageManager p_stage)
        {
            _stages.Add(p_stage);
            // Duplicates are not checked. A stage added to two stations stays in both lists but
            // its Station points at the later one.
            p_stage.Station = this;
        }
    }
}
