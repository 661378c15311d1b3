/*
 * Empty ScriptableObject asset held by interactables as their interaction definition.
 */
using UnityEngine;

namespace ElleLia.VF.Interaction.Data
{
    public class InteractionDefinitionSO : ScriptableObject
    {
    }
}
