/*
 * A serializable class with no fields; ProductionSceneManager collects its instances in a list.
 */
using System;

namespace ElleLia.VF.Settlement.Data
{
    [Serializable]
    public class WorkStationSchemeReplacement
    {
    }
}
