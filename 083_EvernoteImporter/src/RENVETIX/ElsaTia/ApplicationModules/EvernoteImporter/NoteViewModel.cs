/*
 * Tree node for one note, shown by its title. Its children are created on demand from the note's
 * resources, sorted by lowercased file name, so "a.PDF" comes before "B.png".
 */
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public class NoteViewModel : EvernoteImportTreeViewModel
    {
        public Note Note { get; }

        public NoteViewModel(EvernoteImportTreeViewModel parent, Note note) : base(parent)
        {
            Note = note;
            Name = note.Title;
        }

        public override void LoadChildren()
        {
            foreach (var resource in Note.Resources.OrderBy(r => r.Filename.ToLower()))
            {
                Children.Add(new ResourceViewModel(this, resource));
            }
        }
    }
}
