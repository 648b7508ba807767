using System.Collections.Generic;
using RENVETIX.ElsaTia.UI;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    /// <summary>
    /// Picks the documents that are added to the analysis.
    /// </summary>
    public sealed class AddDocumentDialog : SelectItemsDialog<Document>
    {
        public AddDocumentDialog(IBasicUiService uiService, IEnumerable<Document> availableDocuments)
            : base(availableDocuments, document => document.Name)
        {
        }

        public IReadOnlyList<Document> SelectedDocuments => SelectedItems;
    }
}
