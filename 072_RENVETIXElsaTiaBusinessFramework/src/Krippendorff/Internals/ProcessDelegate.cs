/*
 * Callback taking cell coordinates c and k and a value, returning a double.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
	internal delegate double ProcessDelegate(int c, int k, double value);
}
