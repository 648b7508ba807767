/*
 * Callback taking cell coordinates c and k and a value, returning a double.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate double AggregationDelegate(int c, int k, double value);
}
