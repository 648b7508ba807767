/*
 * Public enumeration with the same two values, MapOnDemmand and AlwaysMap, in another namespace.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed
{
    public enum EmptySet
    {
        MapOnDemmand,
        AlwaysMap,
    }
}
