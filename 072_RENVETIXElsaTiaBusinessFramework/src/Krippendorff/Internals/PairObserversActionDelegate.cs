/*
 * Callback for an observer pair given as integers i and j; returns nothing.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate void PairObserversAction(int i, int j);
}
