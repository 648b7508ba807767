/*
 * Callback given one AlphaData segment and its length; returns a double.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate double IterateSegmentsFunction<TCategory>(AlphaData<TCategory>.Segment sig, int segmentLength);
}
