using System.Collections.Generic;
using System.Data;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels
{
    /// <summary>
    /// What a table view model asks of its view (the code co-occurrence table or the code-document
    /// table): selection, layout, exports and help. The view also serves as the quotation reader's
    /// user interface.
    /// </summary>
    public interface IUserInterfaceAbstraction : IQuotationReaderUserInterface
    {
        /// <summary>The UI service of the view's window.</summary>
        IUiService UiService { get; }

        /// <summary>Selects the cell or header of the view model.</summary>
        void SetSelection(AnalyticsViewModelBase viewModel);

        /// <summary>Selects the cell of the row and column entity.</summary>
        void SetSelection(Entity rowEntity, Entity columnEntity);

        /// <summary>Sets the width of the data columns.</summary>
        void SetColumnWidth(int width);

        void ClearSelection();

        /// <summary>Redraws the table after its data changed.</summary>
        void InvalidateUserInterface();

        /// <summary>Switches the data columns to sizing by their content.</summary>
        void AutoSizeDataColumns(bool enable);

        /// <summary>Keeps the column widths and selection that are lost when the table is rebuilt.</summary>
        void SaveVolatileInformation();

        void ExportToExcel(DataTable table, HeaderInformation headerInfo, bool showHeader);

        void ExportBarchartToImage();

        void ExportSankeyToImage();

        void ExportSankeyToPDF();

        void ExportForceDirectedGraph(string filePath);

        void ShowForceDirectedGraphContextMenu(List<Entity> entities);

        /// <summary>Checks the codes in the list of the given type.</summary>
        void ExpandSelection(Tag[] checkedTags, ExpandSelectionListType listType);

        void RefreshListLayout();

        void RequestHelp(string helpTopic, string subTopic);
    }
}
