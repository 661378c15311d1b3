/*
 * A class with no members, passed on to requirement controllers when they are created.
 */
namespace ElleLia.VF.Technology.Logic
{
    public class TechnologiesContainer
    {
    }
}
