/*
 * Callback given two AlphaData segments and the length of their intersection; returns nothing.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate void IntersectSegmentsAction<TCategory>(AlphaData<TCategory>.Segment sig, AlphaData<TCategory>.Segment sjh, int intersectionLength);
}
