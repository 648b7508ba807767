/*
 * Callback taking cell coordinates c and k and a value; returns nothing.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate void IterateDelegate(int c, int k, double value);
}
