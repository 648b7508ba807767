/*
 * Contract for selectable Icr2 items: a select command, a selected flag, their quotations and a
 * DocumentBase.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	public interface ISelectableItem
	{
		ICommand SelectItemCommand { get; }
		bool IsSelected { get; set; }
		IEnumerable<Quotation> GetQuotations();
		DocumentBase Document { get; }
	}
}
