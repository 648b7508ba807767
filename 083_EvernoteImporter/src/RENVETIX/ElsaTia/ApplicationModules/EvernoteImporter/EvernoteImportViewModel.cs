/*
 * Root model for the import tree. It wraps each given notebook, in the order received, in a
 * NotebookViewModel. It also holds the UI service and supported extensions that those nodes read
 * when they load their notes.
 */
using RENVETIX.ElsaTia.EvernoteExport;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using System.Collections.Generic;
using UI = RENVETIX.ElsaTia.UI;
using Notebook = RENVETIX.ElsaTia.EvernoteExport.EvernoteModel.Notebook;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public class EvernoteImportViewModel
    {
        internal UI.IUiService Service { get; }

        internal List<string> SupportedFileTypes { get; }

        public List<NotebookViewModel> Notebooks { get; }

        private EvernoteExportClient ExportClient;

        public EvernoteImportViewModel(UI.IUiService service, EvernoteExportClient client, List<Notebook> notebooks,
            List<string> supportedFileTypes)
        {
            ExportClient = client;
            Service = service;
            SupportedFileTypes = supportedFileTypes;
            Notebooks = new List<NotebookViewModel>();
            // Each notebook node gets this model as a back-reference rather than as a tree parent,
            // so notebooks are root nodes.
            foreach (var notebook in notebooks)
            {
                Notebooks.Add(new NotebookViewModel(this, notebook));
            }
        }
    }
}
