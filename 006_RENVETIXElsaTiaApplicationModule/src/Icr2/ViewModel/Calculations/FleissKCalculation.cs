/*
 * Reports CalculationMethod.FleissK as its method and inherits every visiting and calculation step
 * from CalculationBase unchanged.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	internal sealed class FleissKCalculation : CalculationBase
	{
		public override CalculationMethod CalculationMethod => CalculationMethod.FleissK;
	}
}
