/*
 * A serializable class with no fields; ProductionSceneManager collects its instances in a list.
 */
using System;

namespace ElleLia.VF.Production.Data
{
    [Serializable]
    public class SawyerStationReferenceAmount
    {
    }
}
