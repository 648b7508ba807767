/*
 * Work item for one Evernote note that holds the note, its resources, its tags, the export
 * directory and an initially empty map from resources to media. Its base receives a fixed neutral
 * file name and null.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class EvernoteLocationWorkItem: FileWorkItem
    {
        public Note Note { get; }
        public List<IResource> Resources { get;  }
        public List<RENVETIX.ElsaTia.EvernoteExport.EvernoteModel.Tag> Tags { get; }
        public string ExportDirectory { get; }

        public Dictionary<IResource, Medium> ExistingMedia { get; }
       
        public EvernoteLocationWorkItem(Note note, List<IResource> resources, string exportDirectory)
            : base("ignored.txt".NlsNeutral(), null)
        {
            Note = note;
            Resources = resources;
            // Tags refers to the note's own tag list, not to a copy of it.
            Tags = Note.Tags;
            ExportDirectory = exportDirectory;
            ExistingMedia = new Dictionary<IResource, Medium>();
        }
    }

}
