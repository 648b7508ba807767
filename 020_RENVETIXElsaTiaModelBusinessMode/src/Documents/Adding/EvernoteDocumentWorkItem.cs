/*
 * Single-document work item that also holds its note's Evernote tags, which
 * CreateDocumentGroupsStep turns into document groups.
 */
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

using System.Collections.Generic;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class EvernoteDocumentWorkItem: SingleDocumentWorkItem
    {
        public List<RENVETIX.ElsaTia.EvernoteExport.EvernoteModel.Tag> EvernoteTags { get; set;  }
    }
}
