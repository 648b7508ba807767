using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Microsoft.Extensions.Logging;

namespace Evernote.ZENTEREX.NoteStore
{
  /// <summary>
  /// Provides interfaces for interacting with the contents of a user's account
  /// on the Evernote service.
  /// 
  /// <p class="definition">
  /// Note on thread-safety of data model objects returned by this API:
  /// the objects in the data model are simple objects that are not
  /// protected by any monitor.  If multiple threads will access/modify the
  /// same objects, those threads must create and use their own mutex to
  /// ensure that only one thread is accessing the objects at any given time.
  /// </p>
  /// </summary>
  public partial class NoteStore {
    /// <summary>
    /// Every member returns a Task and takes a trailing CancellationToken that defaults to
    /// default(CancellationToken), which is CancellationToken.None, so a caller that leaves it out
    /// gets a call that cannot be cancelled from the client side. Most members take the
    /// authentication token as their first string argument, but getPublicNotebook takes none, and
    /// authenticateToSharedNotebook and authenticateToSharedNote put it last, after
    /// shareKeyOrGlobalId or after guid and noteKey. Because those arguments are all strings,
    /// passing them in the wrong order still compiles, so check the order at each call site against
    /// these signatures. The linked-notebook calls expect the notebook-specific token from
    /// authenticateToSharedNotebook rather than the account token. Adding, removing or reordering
    /// members here breaks every class that implements this interface, so change it only together
    /// with those implementations.
    /// </summary>
    public interface IAsync {
      /// <summary>
      /// This function provides a lightweight indicator of the current state of
      ///  the account on the server.  This state is guaranteed to change if the
      /// content of the account is modified on the server in any way.  The value
      /// returned by this function is only intended to be compared (using equality
      /// operators) with the <tt>SyncState.updateCount</tt> field returned from
      /// other functions in the API
      /// </summary>
      /// <param name="authenticationToken"></param>
      Task<SyncState> getSyncState(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Asks the NoteStore to provide information about when the account
      /// has been modified.  This provides two values related to Evernote's
      /// "Update Sequence Number".  Each change to the account will increase the
      /// Update Sequence Number, and the SyncState structure provides a way to
      /// determine if the data in the account has changed since the last check.
      ///  
      /// <p>
      /// The Update Sequence Number is a sequence in time; each item's USN
      /// indicates the order of that item's creation / modification relative
      /// to the other items in the account.  A client can tell if any objects
      /// have changed since the last time the account was synchronized by asking
      /// for the server's current state and then checking to see if the
      /// Update Sequence Number on the server is higher than the last one that
      /// was seen by the client.
      /// </p>
      /// 
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="afterUSN"></param>
      /// <param name="maxEntries"></param>
      /// <param name="filter"></param>
      Task<SyncChunk> getFilteredSyncChunk(string authenticationToken, int afterUSN, int maxEntries, SyncChunkFilter filter, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// This function provides a lightweight indicator of the current state of
      /// a linked notebook.  This state will change if any data in the
      /// linked notebook is changed on the service.  This can be used by a
      /// client to determine that a linked notebook needs to be synchronized.
      ///  
      /// <p>
      /// The value returned by this function is similar to those in the SyncState
      /// struct, but provides information for linked notebooks instead of for the
      /// entire account.
      /// </p>
      /// 
      /// <p>
      /// Before calling this function, the client should authenticate to the
      /// linked notebook's shard via authenticateToSharedNotebook() and
      /// pass the resulting notebook-specific authentication
      /// token via the authenticationToken parameter.
      /// </p>
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="linkedNotebook"></param>
      Task<SyncState> getLinkedNotebookSyncState(string authenticationToken, Evernote.ZENTEREX.Type.LinkedNotebook linkedNotebook, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Asks the NoteStore to return information about the modifications that
      /// have been made to data in a linked notebook that are visible to the
      /// client.
      ///  
      /// <p>
      /// This function is similar to getFilteredSyncChunk(), but returns information on
      /// objects in the linked notebook instead of the entire account.
      /// </p>
      /// 
      /// <p>
      /// Before calling this function, the client should authenticate to the
      /// linked notebook's shard via authenticateToSharedNotebook() and
      /// pass the resulting notebook-specific authentication
      /// token via the authenticationToken parameter.
      /// </p>
      /// 
      /// 
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="linkedNotebook"></param>
      /// <param name="afterUSN"></param>
      /// <param name="maxEntries"></param>
      /// <param name="fullSyncOnly"></param>
      Task<SyncChunk> getLinkedNotebookSyncChunk(string authenticationToken, Evernote.ZENTEREX.Type.LinkedNotebook linkedNotebook, int afterUSN, int maxEntries, bool fullSyncOnly, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Retrieve the active notebooks for this user.  Active notebooks are the ones
      /// that are not expunged (not including notebooks in the trash).
      /// If the authenticationToken grants access to a single notebook,
      /// that notebook will be the only one returned on output.
      /// 
      /// </summary>
      /// <param name="authenticationToken"></param>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook>> listNotebooks(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// 检索当前用户可访问所有业务笔记本的列表。
      /// </summary>
      /// <param name="authenticationToken"></param>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook>> listAccessibleBusinessNotebooks(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the current state of the notebook with the provided GUID.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      Task<Evernote.ZENTEREX.Type.Notebook> getNotebook(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the default notebook for the current user.  New notes
      /// are placed into this notebook by default.
      /// </summary>
      /// <param name="authenticationToken"></param>
      Task<Evernote.ZENTEREX.Type.Notebook> getDefaultNotebook(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Creates a new notebook.  The notebook's name is specified in the "name" field.
      /// Longer notebook names put more of a burden on rendering clients which must
      /// accommodate them, so notebook name lengths are limited to a reasonable length.
      ///  
      /// <p>
      /// After createNotebook has completed, the returned Notebook object holds its
      /// new guid and updateSequenceNumber fields.
      /// </p>
      /// 
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="notebook"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXUserException">   <ul>   <li> <code>DATA_REQUIRED</code> - notebook.name
      ///   was empty on input
      /// <li> <code>BAD_DATA_FORMAT</code> - notebook.name
      ///   contained an invalid character, or was empty on input.
      /// <li> <code>LEN_TOO_SHORT</code> - notebook.name was too short
      /// <li> <code>LEN_TOO_LONG</code> - notebook.name was too long
      /// <li> <code>DATA_CONFLICT</code> - NOTEBOOK_EXISTS - if the
      ///    notebook name is taken already in this account
      /// <li> <code>QUOTA_REACHED</code> if the user has reached their
      ///   limit for notebooks in their account
      ///   </ul>  </exception>
      Task<Evernote.ZENTEREX.Type.Notebook> createNotebook(string authenticationToken, Evernote.ZENTEREX.Type.Notebook notebook, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Submits a set of changes to an existing notebook.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="notebook"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXUserException">   <ul>   <li> <code>DATA_REQUIRED</code> - notebook.name
      ///   was empty on input
      /// <li> <code>BAD_DATA_FORMAT</code> - notebook.name
      ///   contained an invalid character, or was empty on input.
      /// <li> <code>DATA_CONFLICT</code> - NOTEBOOK_EXISTS - if the
      ///    notebook name is taken already in this account
      ///   </ul>  </exception>
      Task<int> updateNotebook(string authenticationToken, Evernote.ZENTEREX.Type.Notebook notebook, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Permanently removes a Notebook.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXNotFoundException">   <ul>   <li> "Notebook.guid" - if the
      ///   notebook is not in this user's account
      ///   </ul> </exception>
      Task<int> expungeNotebook(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Retrieve the active tags for this user.  Active tags are the ones
      /// that are not expunged (not including items in the trash).
      /// </summary>
      /// <param name="authenticationToken"></param>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag>> listTags(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Retrieve the active tags for this user which appear on at least one note in
      /// a notebook. Active tags are the ones that are not expunged
      /// (not including items in the trash).
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="notebookGuid"></param>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag>> listTagsByNotebook(string authenticationToken, string notebookGuid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the current state of the tag with the provided GUID.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      Task<Evernote.ZENTEREX.Type.Tag> getTag(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Creates a new tag. The Tag's name is specified in the "name" field.
      /// Longer tag names put more of a burden on rendering clients which must
      /// accommodate them, so tag name lengths are limited to a reasonable length.
      /// 
      /// If you have filled in the "parentGuid" field of the Tag, the tag will be
      /// created as a child of the tag identified by that GUID.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="tag"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXUserException">   <ul>
      /// 
      /// 
      /// <li> <code>DATA_REQUIRED</code> - "tag.name" the name of the tag was
      /// empty on input
      /// <li> <code>LEN_TOO_SHORT</code> - "tag.name" wasn't long enough
      /// <li> <code>LEN_TOO_LONG</code> - "tag.name" is too long
      /// <li> <code>BAD_DATA_FORMAT</code> - "tag.name" contains an invalid character,
      /// or is empty
      /// <li> <code>DATA_CONFLICT</code> - If the new value for "tag.name" is already in use.
      /// in the account.
      /// </ul> </exception>
      Task<Evernote.ZENTEREX.Type.Tag> createTag(string authenticationToken, Evernote.ZENTEREX.Type.Tag tag, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Update the fields of an existing tag.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="tag"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXUserException">   <ul>
      /// <li> <code>DATA_REQUIRED</code> - "tag.name" the tag name wasn't
      /// provided.
      /// <li> <code>BAD_DATA_FORMAT</code> - "tag.name" contained an invalid character.
      /// <li> <code>LEN_TOO_SHORT</code> - "tag.name" wasn't long enough
      /// <li> <code>LEN_TOO_LONG</code> - "tag.name" is too long
      /// <li> <code>DATA_CONFLICT</code> - "Tag.parentGuid" the new
      /// value would create a cycle in the parent
      ///   tag hierarchy.
      /// <li> <code>PERMISSION_DENIED</code> - The authenticationToken doesn't grant
      /// write access to the containing notebook
      /// </ul> </exception>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXNotFoundException">   <ul>   <li> "Tag.guid" - if the
      ///   tag is not in this user's account
      ///   </ul> </exception>
      Task<int> updateTag(string authenticationToken, Evernote.ZENTEREX.Type.Tag tag, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Asks the service to remove a single Tag from all of the notes in a user's account.
      /// Notes which do not have this tag will not be affected.
      /// The Tag itself will still exist after this operation, but it will not be applied
      /// to any notes.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXNotFoundException">   <ul>   <li> "Tag.guid" - if there
      ///   is no active tag in the user's account with the provided GUID.
      ///   </ul> </exception>
      Task untagAll(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Permanently removes a Tag from the account.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXNotFoundException">   <ul>   <li> "Tag.guid" - if there
      ///   is not any active or expunged tag in the user's account with the provided GUID.
      ///   </ul> </exception>
      Task<int> expungeTag(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Return a list of all of the searches that have been created for this
      /// user that are not expunged (not including searches in the trash).
      /// </summary>
      /// <param name="authenticationToken"></param>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch>> listSearches(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the current state of the search with the provided GUID.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      Task<Evernote.ZENTEREX.Type.SavedSearch> getSearch(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Create a new saved search.  The name of the search should be
      /// specified in the object passed in through the "search" parameter.
      /// After the function is called, the returned SavedSearch object holds
      /// the service-supplied GUID in its "guid" field.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="search"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXUserException">   <ul>   <li> <code>DATA_REQUIRED</code> - the name
      ///   of the SavedSearch was not provided
      ///   <li> <code>BAD_DATA_FORMAT</code> - the name
      ///   of the SavedSearch is an invalid format
      ///   <li> <code>LEN_TOO_SHORT</code> - the name
      ///   of the SavedSearch is too short
      ///   <li> <code>LEN_TOO_LONG</code> - the name
      ///   of the SavedSearch is too long
      ///   <li> <code>DATA_CONFLICT</code> - this
      ///   SavedSearch name is already in use
      ///   <li> <code>QUOTA_REACHED</code> - user has hit quota of # searches
      ///   </ul> </exception>
      Task<Evernote.ZENTEREX.Type.SavedSearch> createSearch(string authenticationToken, Evernote.ZENTEREX.Type.SavedSearch search, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Submit a set of changes to an existing saved search.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="search"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXUserException">   <ul>   <li> <code>DATA_REQUIRED</code> - "SavedSearch.name"
      ///   was not provided.
      ///   <li> <code>LEN_TOO_SHORT</code> - "SavedSearch.name"
      ///   is too short.
      ///   <li> <code>LEN_TOO_LONG</code> - "SavedSearch.name"
      ///   is too long.
      ///   <li> <code>DATA_CONFLICT</code> - If "SavedSearch.name"
      ///   is already in use for another search by this user.
      ///   </ul> </exception>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXNotFoundException">   <ul>   <li> "SavedSearch.guid" - if the
      ///   search is not in this user's account
      ///   </ul> </exception>
      Task<int> updateSearch(string authenticationToken, Evernote.ZENTEREX.Type.SavedSearch search, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Permanently remove a search from the account.
      /// </summary>
      /// <param name="authenticationToken"></param>
      /// <param name="guid"></param>
      /// <exception cref="Evernote.ZENTEREX.Error.ZENTEREXNotFoundException">   <ul>   <li> "SavedSearch.guid" - if there
      ///   is no longer a saved search for the user with the provided GUID.
      ///   </ul> </exception>
      Task<int> expungeSearch(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Finds the position of a note within the notes matching a filter.
      /// </summary>
      Task<int> findNoteOffset(string authenticationToken, NoteFilter filter, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns metadata for a range of the notes matching a filter.
      /// </summary>
      Task<NotesMetadataList> findNotesMetadata(string authenticationToken, NoteFilter filter, int offset, int maxNotes, NotesMetadataResultSpec resultSpec, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the counts of notes matching a filter.
      /// </summary>
      Task<NoteCollectionCounts> findNoteCounts(string authenticationToken, NoteFilter filter, bool withTrash, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the note with the provided GUID, filled in as the result spec asks.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Note> getNoteWithResultSpec(string authenticationToken, string guid, NoteResultSpec resultSpec, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the note with the provided GUID.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Note> getNote(string authenticationToken, string guid, bool withContent, bool withResourcesData, bool withResourcesRecognition, bool withResourcesAlternateData, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the application data of a note.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.LazyMap> getNoteApplicationData(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns one application data entry of a note.
      /// </summary>
      Task<string> getNoteApplicationDataEntry(string authenticationToken, string guid, string key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Sets one application data entry of a note.
      /// </summary>
      Task<int> setNoteApplicationDataEntry(string authenticationToken, string guid, string key, string value, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Removes one application data entry of a note.
      /// </summary>
      Task<int> unsetNoteApplicationDataEntry(string authenticationToken, string guid, string key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the content of a note.
      /// </summary>
      Task<string> getNoteContent(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the searchable text of a note.
      /// </summary>
      Task<string> getNoteSearchText(string authenticationToken, string guid, bool noteOnly, bool tokenizeForIndexing, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the searchable text of a resource.
      /// </summary>
      Task<string> getResourceSearchText(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the names of the tags applied to a note.
      /// </summary>
      Task<System.Collections.Generic.List<string>> getNoteTagNames(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Creates a new note.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Note> createNote(string authenticationToken, Evernote.ZENTEREX.Type.Note note, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Submits a set of changes to an existing note.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Note> updateNote(string authenticationToken, Evernote.ZENTEREX.Type.Note note, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Moves a note to the trash.
      /// </summary>
      Task<int> deleteNote(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Permanently removes a note.
      /// </summary>
      Task<int> expungeNote(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Copies a note into another notebook.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Note> copyNote(string authenticationToken, string noteGuid, string toNotebookGuid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Lists the stored versions of a note.
      /// </summary>
      Task<System.Collections.Generic.List<NoteVersionId>> listNoteVersions(string authenticationToken, string noteGuid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns a stored version of a note.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Note> getNoteVersion(string authenticationToken, string noteGuid, int updateSequenceNum, bool withResourcesData, bool withResourcesRecognition, bool withResourcesAlternateData, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the resource with the provided GUID.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Resource> getResource(string authenticationToken, string guid, bool withData, bool withRecognition, bool withAttributes, bool withAlternateData, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the application data of a resource.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.LazyMap> getResourceApplicationData(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns one application data entry of a resource.
      /// </summary>
      Task<string> getResourceApplicationDataEntry(string authenticationToken, string guid, string key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Sets one application data entry of a resource.
      /// </summary>
      Task<int> setResourceApplicationDataEntry(string authenticationToken, string guid, string key, string value, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Removes one application data entry of a resource.
      /// </summary>
      Task<int> unsetResourceApplicationDataEntry(string authenticationToken, string guid, string key, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Submits a set of changes to an existing resource.
      /// </summary>
      Task<int> updateResource(string authenticationToken, Evernote.ZENTEREX.Type.Resource resource, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the binary data of a resource.
      /// </summary>
      Task<byte[]> getResourceData(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the resource of a note that has the provided content hash.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Resource> getResourceByHash(string authenticationToken, string noteGuid, byte[] contentHash, bool withData, bool withRecognition, bool withAlternateData, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the recognition data of a resource.
      /// </summary>
      Task<byte[]> getResourceRecognition(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the alternate data of a resource.
      /// </summary>
      Task<byte[]> getResourceAlternateData(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the attributes of a resource.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.ResourceAttributes> getResourceAttributes(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns a notebook published by a user.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Notebook> getPublicNotebook(int userId, string publicUri, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Shares a notebook with a recipient.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.SharedNotebook> shareNotebook(string authenticationToken, Evernote.ZENTEREX.Type.SharedNotebook sharedNotebook, string message, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Creates or updates the shares of a notebook from a template.
      /// </summary>
      Task<CreateOrUpdateNotebookSharesResult> createOrUpdateNotebookShares(string authenticationToken, NotebookShareTemplate shareTemplate, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Submits a set of changes to a shared notebook.
      /// </summary>
      Task<int> updateSharedNotebook(string authenticationToken, Evernote.ZENTEREX.Type.SharedNotebook sharedNotebook, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Sets the recipient settings of a notebook.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.Notebook> setNotebookRecipientSettings(string authenticationToken, string notebookGuid, Evernote.ZENTEREX.Type.NotebookRecipientSettings recipientSettings, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Lists the shared notebooks of the user.
      /// </summary>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook>> listSharedNotebooks(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Creates a new linked notebook.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.LinkedNotebook> createLinkedNotebook(string authenticationToken, Evernote.ZENTEREX.Type.LinkedNotebook linkedNotebook, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Submits a set of changes to a linked notebook.
      /// </summary>
      Task<int> updateLinkedNotebook(string authenticationToken, Evernote.ZENTEREX.Type.LinkedNotebook linkedNotebook, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Lists the linked notebooks of the user.
      /// </summary>
      Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook>> listLinkedNotebooks(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Permanently removes a linked notebook.
      /// </summary>
      Task<int> expungeLinkedNotebook(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Authenticates to a shared notebook.
      /// </summary>
      Task<Evernote.ZENTEREX.UserStore.AuthenticationResult> authenticateToSharedNotebook(string shareKeyOrGlobalId, string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the shared notebook the authentication token grants access to.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.SharedNotebook> getSharedNotebookByAuth(string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Sends a note by e-mail.
      /// </summary>
      Task emailNote(string authenticationToken, NoteEmailParameters parameters, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Shares a note and returns its note key.
      /// </summary>
      Task<string> shareNote(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Stops sharing a note.
      /// </summary>
      Task stopSharingNote(string authenticationToken, string guid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Authenticates to a shared note.
      /// </summary>
      Task<Evernote.ZENTEREX.UserStore.AuthenticationResult> authenticateToSharedNote(string guid, string noteKey, string authenticationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Finds content related to a query.
      /// </summary>
      Task<RelatedResult> findRelated(string authenticationToken, RelatedQuery query, RelatedResultSpec resultSpec, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Updates a note only if its update sequence number matches.
      /// </summary>
      Task<UpdateNoteIfUsnMatchesResult> updateNoteIfUsnMatches(string authenticationToken, Evernote.ZENTEREX.Type.Note note, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Manages the shares of a notebook.
      /// </summary>
      Task<ManageNotebookSharesResult> manageNotebookShares(string authenticationToken, ManageNotebookSharesParameters parameters, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

      /// <summary>
      /// Returns the share relationships of a notebook.
      /// </summary>
      Task<ShareRelationships> getNotebookShares(string authenticationToken, string notebookGuid, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }

  }
}
