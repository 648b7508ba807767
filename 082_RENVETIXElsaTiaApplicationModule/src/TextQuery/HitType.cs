/*
 * Where a text hit was found, numbered from one.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
    public enum HitType
    {
        Content = 1,
        Name = 2,
        Comment = 3,
        Entity = 4
    }
}
