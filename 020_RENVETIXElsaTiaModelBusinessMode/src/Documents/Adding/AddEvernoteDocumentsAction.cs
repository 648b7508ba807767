/*
 * Business action that, inside a required transaction, turns a map of Evernote notes to their
 * resource lists into one EvernoteLocationWorkItem per note, each also carrying the shared export
 * directory. Execution returns true once those items are built.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class AddEvernoteDocumentsAction: ProjectBusinessAction<bool, NoExecuteParameters>
    {
        /// <summary>
        /// Each key is a note, and its value is the resource list passed unchanged to that note's
        /// work item. A note with an empty list still gets an item.
        /// </summary>
        public Dictionary<Note, List<IResource>> Notes { get; }
        public string ExportDirectory { get; }

      
        public AddEvernoteDocumentsAction(ProjectSession session,
                                          Dictionary<Note, List<IResource>> notes,
                                          string export)
            : base(session)
        {
            Notes = notes;
            ExportDirectory = export;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            // Requires declares that this action must run within a transaction.
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
        }


        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            CreateWorkItems();
            return true;
        }

        private List<EvernoteLocationWorkItem> CreateWorkItems()
        {
            List<EvernoteLocationWorkItem> result = new List<EvernoteLocationWorkItem>();
            // Items follow the dictionary's enumeration order, one per entry.
            foreach (var note in Notes)
            {
                EvernoteLocationWorkItem item = new EvernoteLocationWorkItem(note.Key, note.Value,ExportDirectory);
                result.Add(item);
            }
         return result;
        }

    }
}
