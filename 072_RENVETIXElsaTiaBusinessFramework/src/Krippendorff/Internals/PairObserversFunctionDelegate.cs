/*
 * Callback for an observer pair given as integers i and j; returns a double.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate double PairObserversFunction(int i, int j);
}
