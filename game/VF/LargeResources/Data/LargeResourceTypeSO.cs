/*
 * A ScriptableObject type with no fields, so its assets are told apart only by reference.
 */
using UnityEngine;

namespace ElleLia.VF.LargeResources.Data
{
    public class LargeResourceTypeSO : ScriptableObject
    {
    }
}
