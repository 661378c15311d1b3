/*
 * A class with no members, passed as the payload of OnCompletedRecipe.
 */
namespace ElleLia.VF.Production.Data
{
    public class TannersCauldronRecipe
    {
    }
}
