using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
	/// <summary>
	/// What the query tool's view models ask of the window that shows them: dialogs, reports and
	/// the ribbon tab of the graph being edited.
	/// </summary>
	public interface IUserInterfaceAbstraction
	{
		/// <summary>
		/// Shows the dialog that creates a smart code; true when it was created.
		/// </summary>
		bool CreateSmartCode(CreateSmartCodeDialogClient client);

		/// <summary>
		/// Creates a document group of the documents of the quotations.
		/// </summary>
		DocumentGroup CreateDocumentGroup(IEnumerable<Quotation> quotations);

		/// <summary>
		/// Creates and opens the report with the settings chosen.
		/// </summary>
		void GenerateOutput(ReportGetSettingsServiceResult reportParameters);

		/// <summary>
		/// Selects the ribbon tab of the query graph.
		/// </summary>
		void SelectQueryRibbonTabItem();

		/// <summary>
		/// Selects the ribbon tab of the scope graph.
		/// </summary>
		void SelectScopeRibbonTabItem();
	}
}
