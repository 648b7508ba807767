// Stand-in for the Evernote Cloud SDK's advanced session (namespace EvernoteSDK.Advanced), which no
// registry serves: only the note store that part 088's model asks for a note reference. The SDK's
// note store calls Evernote's servers, which can't be had here; it answers from the notebook that
// the reference came from, which the caller handed over.
using System.Linq;
using Evernote.ZENTEREX.Type;

namespace EvernoteSDK.Advanced
{
    /// <summary>
    /// The session's lower-level side: note stores for notes.
    /// </summary>
    public class ENSessionAdvanced
    {
        private static ENSessionAdvanced _SharedSession;

        /// <summary>The advanced side of the shared session.</summary>
        public static ENSessionAdvanced SharedSession => _SharedSession ??= new ENSessionAdvanced();

        /// <summary>The note store that holds the note a reference names.</summary>
        public ENNoteStoreClient NoteStoreForNoteRef(ENNoteRef noteRef)
        {
            return new ENNoteStoreClient(noteRef?.Notebook);
        }
    }

    /// <summary>
    /// A note store: notes and tags by id.
    /// </summary>
    public class ENNoteStoreClient
    {
        private readonly ENNotebook Notebook;

        internal ENNoteStoreClient(ENNotebook notebook)
        {
            Notebook = notebook;
        }

        /// <summary>
        /// A copy of the note with the given id: with its content when <paramref name="withContent"/>
        /// is set, with its resources' bytes when <paramref name="withResourcesData"/> is set (their
        /// size and hash are always there); null when the store holds no such note.
        /// </summary>
        public Note GetNote(string guid, bool withContent, bool withResourcesData, bool withResourcesRecognition, bool withResourcesAlternateData)
        {
            var note = Notebook?.FindNote(guid);
            if (note == null)
            {
                return null;
            }
            var copy = note.DeepCopy();
            if (!withContent)
            {
                copy.Content = null;
            }
            if (!withResourcesData && copy.Resources != null)
            {
                foreach (var resource in copy.Resources.Where(r => r.Data != null))
                {
                    resource.Data.Body = null;
                }
            }
            return copy;
        }

        /// <summary>The tag with the given id, or null.</summary>
        public Tag GetTag(string guid)
        {
            return Notebook?.Tags.FirstOrDefault(t => t.Guid == guid);
        }
    }
}
