/*
 * The asset base for an effect definition, which names the Type its parameters take.
 */
using System;
using UnityEngine;

namespace ElleLia.Core.Effects.Data
{
    public abstract class EffectDefinitionSO : ScriptableObject
    {
        public abstract Type ParametersType { get; }
    }
}
