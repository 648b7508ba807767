/*
 * Callback given two AlphaData segments and the length of their intersection; returns a double.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate double IntersectSegmentsFunction<TCategory>(AlphaData<TCategory>.Segment sig, AlphaData<TCategory>.Segment sjh, int intersectionLength);
}
