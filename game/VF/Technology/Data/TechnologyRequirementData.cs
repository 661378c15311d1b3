/*
 * An abstract serializable base class, with no fields, for requirement data types.
 */
using System;

namespace ElleLia.VF.Technology.Data
{
    [Serializable]
    public abstract class TechnologyRequirementData
    {
    }
}
