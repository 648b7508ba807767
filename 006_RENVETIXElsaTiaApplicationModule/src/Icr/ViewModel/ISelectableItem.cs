/*
 * Contract for Icr items that can be selected through a command, list their quotations and expose
 * a DocumentWithContinuum.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
	public interface ISelectableItem
	{
		ICommand SelectItemCommand { get; }
		bool IsSelected { get; set; }
		IEnumerable<Quotation> GetQuotations();
		DocumentWithContinuum Document { get; }
	}
}
