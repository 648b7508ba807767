/*
 * Ways to display matrix values; RawCount is an alias equal to AbsoluteValues.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	public enum ShowMatrixValuesAs
	{
		AbsoluteValues,
		RawCount = AbsoluteValues,
		PercentOfTotal,
		PercentOfRowColumn,
	}
}
