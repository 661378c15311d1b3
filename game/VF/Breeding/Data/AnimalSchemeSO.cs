/*
 * Empty ScriptableObject asset referenced from AnimalData as an animal's scheme.
 */
using UnityEngine;

namespace ElleLia.VF.Breeding.Data
{
    public class AnimalSchemeSO : ScriptableObject
    {
    }
}
