
/*
 * Agreement measures for Icr calculations; Unknown is the zero default.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
	public enum CalculationMethod
	{
		Unknown,
		Holsti,
		PercentAgreement,
		FleissK,
		KrippendorffCuAlpha,
		KrippendorffCAlphaBinary,
	}
}
