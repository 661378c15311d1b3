using System;
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.Core.Quests.Logic
{
    /// <summary>
    /// A quest step; it reports through OnProcess when it has done its work.
    /// </summary>
    public abstract class LogicNode : ScriptableObject
    {
        public event Action<LogicNode> OnProcess;

        public void Execute(IObjectContainer p_playerContainer)
        {
            OnExecute(p_playerContainer);
        }

        protected abstract void OnExecute(IObjectContainer p_playerContainer);

        protected void PublishOnProcess()
        {
            OnProcess?.Invoke(this);
        }

        /// <summary>
        /// The Guid of the node's save register; null when the node keeps no state.
        /// </summary>
        protected abstract string SaveRegisterGuid();
    }
}
