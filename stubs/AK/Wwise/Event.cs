// Stand-in for Wwise's Event: records each post instead of playing a sound.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AK.Wwise
{
    [Serializable]
    public class Event
    {
        public Event() : this(string.Empty)
        {
        }

        public Event(string p_name)
        {
            Name = p_name;
        }

        public string Name { get; }

        public List<GameObject> PostedOn { get; } = new List<GameObject>();

        /// <summary>
        /// Returns the playing id, which is never 0 (Wwise's failure value).
        /// </summary>
        public uint Post(GameObject p_gameObject)
        {
            PostedOn.Add(p_gameObject);
            return (uint)PostedOn.Count;
        }
    }
}
