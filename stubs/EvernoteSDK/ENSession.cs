// Stand-in for the Evernote Cloud SDK's session (namespace EvernoteSDK), which no registry serves:
// only what part 088's export client and model call. The SDK signs in and searches on Evernote's
// servers, which can't be had here: signing in through the browser never succeeds, listing the
// account's notebooks fails as an unreachable service does, and searches and downloads answer from
// the notebooks and notes that the caller hands over (ENNotebook), never from canned ones.
using System;
using System.Collections.Generic;
using System.Linq;
using Evernote.ZENTEREX.Type;

namespace EvernoteSDK
{
    /// <summary>
    /// The session with an Evernote account, shared by the whole program.
    /// </summary>
    public class ENSession
    {
        /// <summary>Where a search looks.</summary>
        public enum SearchScope
        {
            None,
            Personal,
            Business,
            All = Personal | Business,
        }

        /// <summary>The order of a search's results.</summary>
        public enum SortOrder
        {
            Normal,
            Title,
            RecentlyCreated,
            RecentlyUpdated,
            Relevance,
        }

        private static ENSession _SharedSession;

        /// <summary>The session that the program shares.</summary>
        public static ENSession SharedSession => _SharedSession ??= new ENSession();

        /// <summary>The host that the session signs in to, such as www.evernote.com.</summary>
        public string Host { get; private set; }

        /// <summary>The application's consumer key (OAuth).</summary>
        public string ConsumerKey { get; private set; }

        /// <summary>The authentication token of the signed-in account, or null.</summary>
        public string AuthenticationToken { get; private set; }

        /// <summary>The URL of the signed-in account's note store, or null.</summary>
        public string NoteStoreUrl { get; private set; }

        /// <summary>Whether the session holds a token of an account.</summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(AuthenticationToken);

        /// <summary>
        /// Sets the application's OAuth key and secret and the host for the shared session; the
        /// session is new and signed out.
        /// </summary>
        public static void SetSharedSessionConsumerKey(string consumerKey, string consumerSecret, string host)
        {
            _SharedSession = new ENSession { ConsumerKey = consumerKey, Host = host };
        }

        /// <summary>
        /// Signs the shared session in with a token that was obtained elsewhere (OAuth access token
        /// or developer token) and the account's note store URL.
        /// </summary>
        public static void SetSharedSessionDeveloperToken(string token, string noteStoreUrl)
        {
            var host = _SharedSession?.Host;
            var key = _SharedSession?.ConsumerKey;
            _SharedSession = new ENSession { Host = host, ConsumerKey = key, AuthenticationToken = token, NoteStoreUrl = noteStoreUrl };
        }

        /// <summary>
        /// Signs in through Evernote's OAuth pages. Those pages can't be reached here: the session
        /// stays signed out.
        /// </summary>
        public void AuthenticateToEvernote()
        {
        }

        /// <summary>Signs the session out.</summary>
        public void Unauthenticate()
        {
            AuthenticationToken = null;
            NoteStoreUrl = null;
        }

        /// <summary>
        /// Lists the account's notebooks, which the SDK reads from Evernote's servers: they can't
        /// be reached here, so it fails as an unreachable service does.
        /// </summary>
        public List<ENNotebook> ListNotebooks()
        {
            if (!IsAuthenticated)
            {
                throw new InvalidOperationException("The Evernote session is not authenticated.");
            }
            throw new System.Net.Http.HttpRequestException("Evernote's note store " + NoteStoreUrl + " can't be reached.");
        }

        /// <summary>
        /// Finds the notes of a notebook whose title or text holds the search's words (all notes
        /// for an empty search), at most <paramref name="maxResults"/> (0 for no limit).
        /// </summary>
        public List<ENSessionFindNotesResult> FindNotes(ENNoteSearch noteSearch, ENNotebook scopeNotebook, SearchScope scope, SortOrder order, int maxResults)
        {
            var notebooks = scopeNotebook != null ? new[] { scopeNotebook } : Array.Empty<ENNotebook>();
            IEnumerable<Note> notes = notebooks.SelectMany(nb => nb.Notes)
                .Where(n => noteSearch == null || noteSearch.Matches(n));
            // The notes hold no dates here: the normal order is the notebook's, the title order sorts.
            if (order == SortOrder.Title)
            {
                notes = notes.OrderBy(n => n.Title, StringComparer.CurrentCultureIgnoreCase);
            }
            if (maxResults > 0)
            {
                notes = notes.Take(maxResults);
            }
            return notes.Select(n => new ENSessionFindNotesResult(new ENNoteRef(n.Guid, scopeNotebook), scopeNotebook, n.Title)).ToList();
        }

        /// <summary>
        /// Downloads a note with its content and the data of its resources; null when the
        /// reference names no note.
        /// </summary>
        public ENNote DownloadNote(ENNoteRef noteRef)
        {
            var note = noteRef?.Notebook?.FindNote(noteRef.Guid);
            if (note == null)
            {
                return null;
            }
            var resources = (note.Resources ?? new List<Resource>())
                .Select(r => new ENResource(r.Data?.Body, r.Mime, r.Attributes?.FileName))
                .ToList();
            return new ENNote(note.Content, resources);
        }
    }

    /// <summary>
    /// A notebook of the account with its notes and the tags that its notes carry.
    /// </summary>
    public class ENNotebook
    {
        /// <summary>The notebook's name.</summary>
        public string Name { get; }

        /// <summary>The notebook's id.</summary>
        public string Guid { get; }

        /// <summary>The notebook's notes (Thrift structs, with content and resources).</summary>
        public IReadOnlyList<Note> Notes { get; }

        /// <summary>The tags that the notes name by id.</summary>
        public IReadOnlyList<Tag> Tags { get; }

        public ENNotebook(string name, IEnumerable<Note> notes, IEnumerable<Tag> tags = null)
        {
            Name = name;
            Guid = System.Guid.NewGuid().ToString();
            Notes = (notes ?? Enumerable.Empty<Note>()).ToList();
            Tags = (tags ?? Enumerable.Empty<Tag>()).ToList();
        }

        internal Note FindNote(string guid) => Notes.FirstOrDefault(n => n.Guid == guid);
    }

    /// <summary>
    /// A reference to a note: its id and the notebook that holds it.
    /// </summary>
    public class ENNoteRef
    {
        /// <summary>The note's id.</summary>
        public string Guid { get; }

        internal ENNotebook Notebook { get; }

        internal ENNoteRef(string guid, ENNotebook notebook)
        {
            Guid = guid;
            Notebook = notebook;
        }
    }

    /// <summary>
    /// A search for notes: words that the title or the text must hold.
    /// </summary>
    public class ENNoteSearch
    {
        /// <summary>The search's words; empty finds every note.</summary>
        public string SearchString { get; }

        public ENNoteSearch(string searchString)
        {
            SearchString = searchString ?? string.Empty;
        }

        internal bool Matches(Note note)
        {
            var words = SearchString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            var text = (note.Title ?? string.Empty) + " " + new ENNote(note.Content, null).TextContent;
            return words.All(w => text.Contains(w, StringComparison.CurrentCultureIgnoreCase));
        }
    }

    /// <summary>
    /// One note that a search found.
    /// </summary>
    public class ENSessionFindNotesResult
    {
        /// <summary>The reference to the note.</summary>
        public ENNoteRef NoteRef { get; }

        /// <summary>The notebook that holds the note.</summary>
        public ENNotebook Notebook { get; }

        /// <summary>The note's title.</summary>
        public string Title { get; }

        internal ENSessionFindNotesResult(ENNoteRef noteRef, ENNotebook notebook, string title)
        {
            NoteRef = noteRef;
            Notebook = notebook;
            Title = title;
        }
    }
}
