/*
 * Contract for items holding a numeric coefficient and its formatted Inline text.
 */
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	internal interface IItemWithCoefficient
	{
		double Coefficient { get; set; }
		Inline CoefficientText { get; set; }
	}
}
