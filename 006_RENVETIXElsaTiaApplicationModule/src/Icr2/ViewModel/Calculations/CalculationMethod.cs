/*
 * Agreement measures for Icr2; Unknown is the zero default.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	public enum CalculationMethod
	{
		Unknown,
		Holsti,
		PercentAgreement,
		FleissK,
		KrippendorffAlpha
	}
}
