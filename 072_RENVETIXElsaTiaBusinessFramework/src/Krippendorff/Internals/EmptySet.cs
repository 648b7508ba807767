/*
 * Enumeration with two values, MapOnDemmand and AlwaysMap, and nothing else.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal enum EmptySet
	{
		MapOnDemmand,
		AlwaysMap,
	}
}
