/*
 * Lists the ways an effect can apply; Single is the only value.
 */
namespace ElleLia.Core.Effects.Data
{
    public enum AffectionType
    {
        Single
    }
}
