/*
 * Serializes a ulong id, set in the Unity inspector, and exposes it read-only.
 */
using System;
using UnityEngine;

namespace ElleLia.Core.Statistics.Data
{
    [Serializable]
    public class InspectorStatisticReference
    {
        [SerializeField]
        private ulong _referenceID;

        public ulong ReferenceID => _referenceID;
    }
}
