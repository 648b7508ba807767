/*
 * Root tree node for one notebook. On first expand or check it reads the notebook's notes inside a
 * work unit, using that unit's client and the supported extensions. It then adds one NoteViewModel
 * per note, sorted by lowercased title.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.EvernoteExport;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public class NotebookViewModel : EvernoteImportTreeViewModel
    {
        private Notebook Notebook;

        private EvernoteImportViewModel ViewModel;

        /// <summary>
        /// Uses the parameterless base constructor, so Parent is null.
        /// </summary>
        public NotebookViewModel(EvernoteImportViewModel model, Notebook notebook)
        {
            ViewModel = model;
            Notebook = notebook;
            Name = notebook.Name;
        }

        public override void LoadChildren()
        {
            ViewModel.Service.ExecuteWorkTransactionless(false, UiStrings.NotebookViewModel__Load_Evernote_Notes.UiString(), (workUnit) =>
         {
             var client = workUnit.AsyncClient;
             ReadNotes(client);
             return WorkUnit.WorkOutcome.Committed;
         });

            // ReadNotes discards any exception, so the nodes built here reflect whatever notes the
            // notebook holds afterwards.
            if (Notebook.HasNotes())
            {
                foreach (var note in Notebook.Notes.OrderBy(n => n.Title.ToLower()))
                {
                    Children.Add(new NoteViewModel(this, note));
                }
            }
        }

        private void ReadNotes(IWorkClient client)
        {
            try
            {
                Notebook.ReadNotes(ViewModel.SupportedFileTypes, client);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
