/*
 * Contract for items showing a numeric coefficient with its formatted Inline text.
 */
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
	internal interface IItemWithCoefficient
	{
		double Coefficient { get; set; }
		Inline CoefficientText { get; set; }
	}
}
