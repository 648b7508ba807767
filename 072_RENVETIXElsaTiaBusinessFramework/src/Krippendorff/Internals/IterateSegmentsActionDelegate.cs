/*
 * Callback given one AlphaData segment and its length; returns nothing.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate void IterateSegmentsAction<TCategory>(AlphaData<TCategory>.Segment sig, int segmentLength);
}
