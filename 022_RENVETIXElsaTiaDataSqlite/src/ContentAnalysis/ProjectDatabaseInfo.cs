/*
 * Reads one project SQLite database into in-memory tables of content handles, media, comments,
 * documents and memos, keyed by Guid and linked together. Loading order matters: handles are
 * registered before media so media can find their handle entries, and media before attachments,
 * children, comments, documents and memos so these can find their medium. Any Id that is
 * referenced but absent gets a placeholder, a handle entry without a handle or a FakeMediaEntry,
 * so references are never left unresolved and gaps can be found later. The static factory methods
 * construct the info and then tag it as work copy or backup, and the query and report methods read
 * only the built tables.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Linq;
using Dapper;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
  public class ProjectDatabaseInfo
  {
    public ProjectLibraryInfo ProjectLibraryInfo { get; }

    public int SchemaVersion { get; private set; }

    /// <summary>
    /// Holds the first row of the project query, or null when the Projects table yields none.
    /// </summary>
    private Project Project;

    public DateTime FileLastModified { get; }

    public ProjectDatabaseType DatabaseType { get; private set; }

    public IEnumerable<MediaHandleEntry> MediaHandleEntries => MediaContentHandles.Values;

    public IEnumerable<MediaEntry> Media => MediaTable.Values;

    public string ProjectName => Project.Name;

    public Guid ProjectId => Project.Id;

    private Dictionary<Guid, MediaHandleEntry> MediaContentHandles = new Dictionary<Guid, MediaHandleEntry>();

    private Dictionary<Guid, MediaEntry> MediaTable = new Dictionary<Guid, MediaEntry>();

    private Dictionary<Guid, CommentEntry> Comments = new Dictionary<Guid, CommentEntry>();

    private Dictionary<Guid, DocumentEntry> Documents = new Dictionary<Guid, DocumentEntry>();

    private Dictionary<Guid, MemoEntry> Memos = new Dictionary<Guid, MemoEntry>();

    /// <summary>
    /// Builds all tables while the connection is open; nothing is read from the file after
    /// construction.
    /// </summary>
    public ProjectDatabaseInfo(ProjectLibraryInfo projectLibraryInfo, FileInfo databaseFile)
    {
      ProjectLibraryInfo = projectLibraryInfo;

      FileLastModified = databaseFile.LastWriteTime;

      using (DbConnection cnn = CustomConnectionFactory.CreateConnectionForOpen(databaseFile.FullName))
      {
        if (cnn.State == System.Data.ConnectionState.Closed) cnn.Open();

        SchemaVersion = DBFactory.GetSchemaVersion(cnn);

        string query = "SELECT Id, Name FROM Projects NATURAL JOIN Entities".NlsNeutral();
        Project = cnn.Query<Project>(query).FirstOrDefault();

        query = "SELECT Id, Location, LocationType, ContentSize, Compressed, Hash, ContentId FROM MediaContentHandles".NlsNeutral();
        var contentHandles = cnn.Query<MediaContentHandle>(query);
        RegisterHandles(contentHandles);

        query = "SELECT Id, Name, CurrentContentHandleId, MediaType, FileExtension FROM Media NATURAL JOIN Entities".NlsNeutral();
        var media = cnn.Query<Medium>(query);

        query = "SELECT Id, MediumId, HandleId, Category, Name FROM MediaContentAttachments".NlsNeutral();
        var mediaAttachments = cnn.Query<MediaContentAttachment>(query);

        query = "SELECT Id, MediumId, HandleId FROM MediaContentChilds".NlsNeutral();
        var mediaChilds = cnn.Query<MediaContentChild>(query);

        RegisterMedia(media, mediaAttachments, mediaChilds);

        query = "SELECT Id, MediumId, ParentId FROM Comments".NlsNeutral();
        var comments = cnn.Query<Comment>(query);
        RegisterComments(comments);

        query = "SELECT Id, Name, Number, MediumId, ProjectId FROM Documents NATURAL JOIN Entities".NlsNeutral();
        var documents = cnn.Query<Document>(query);
        RegisterDocuments(documents);

        query = "SELECT Id, Name, MediumId, ProjectId FROM Memos NATURAL JOIN Entities".NlsNeutral();
        var memos = cnn.Query<Memo>(query);
        RegisterMemos(memos);
      }
    }

    /// <summary>
    /// A repeated handle Id overwrites the earlier entry, so the last row read wins.
    /// </summary>
    private void RegisterHandles(IEnumerable<MediaContentHandle> mediaContentHandles)
    {
      foreach (MediaContentHandle handle in mediaContentHandles)
      {
        MediaContentHandles[handle.Id] = new MediaHandleEntry(this, handle);
      }
    }

    /// <summary>
    /// An unknown Id gets a new entry with no handle, and that entry is stored so every later
    /// lookup of the same Id returns the same placeholder.
    /// </summary>
    private MediaHandleEntry GetHandleEntry(Guid id)
    {
      MediaHandleEntry handleEntry = null;
      if (!MediaContentHandles.TryGetValue(id, out handleEntry))
      {
        handleEntry = new MediaHandleEntry(this, null);
        MediaContentHandles[id] = handleEntry;
      }

      return handleEntry;
    }

    /// <summary>
    /// Media go in first so attachments and children attach to real entries; one whose medium is
    /// missing gets a FakeMediaEntry.
    /// </summary>
    private void RegisterMedia(IEnumerable<Medium> media, IEnumerable<MediaContentAttachment> mediaAttachments, IEnumerable<MediaContentChild> mediaChilds)
    {
      foreach(Medium medium in media)
      {
        MediaTable[medium.Id] = new MediaEntry(medium, GetHandleEntry(medium.CurrentContentHandleId));
      }

      foreach(MediaContentAttachment mediaAttachment in mediaAttachments)
      {
        GetMediaEntry(mediaAttachment.MediumId).AddAttachment(new MediaAttachmentEntry(mediaAttachment, GetHandleEntry(mediaAttachment.HandleId)));
      }

      foreach (MediaContentChild mediaChild in mediaChilds)
      {
        GetMediaEntry(mediaChild.MediumId).AddChild(new MediaChildEntry(mediaChild, GetHandleEntry(mediaChild.HandleId)));
      }
    }

    /// <summary>
    /// Missing media are recorded as FakeMediaEntry placeholders, which GetFakeMedia later lists.
    /// </summary>
    private MediaEntry GetMediaEntry(Guid id)
    {
      MediaEntry mediaEntry = null;
      if (!MediaTable.TryGetValue(id, out mediaEntry))
      {
        mediaEntry = new FakeMediaEntry(id);
        MediaTable[id] = mediaEntry;
      }

      return mediaEntry;
    }

    /// <summary>
    /// Comments, documents and memos each resolve their medium the same way, so an absent medium
    /// always yields a placeholder rather than null.
    /// </summary>
    private void RegisterComments(IEnumerable<Comment> comments)
    {
      foreach (Comment comment in comments)
      {
        MediaEntry mediaEntry = GetMediaEntry(comment.MediumId);

        Comments[comment.Id] = new CommentEntry(comment, mediaEntry);
      }
    }

    private void RegisterDocuments(IEnumerable<Document> documents)
    {
      foreach (Document document in documents)
      {
        MediaEntry mediaEntry = GetMediaEntry(document.MediumId);

        Documents[document.Id] = new DocumentEntry(document, mediaEntry);
      }
    }

    private void RegisterMemos(IEnumerable<Memo> memos)
    {
      foreach (Memo memo in memos)
      {
        MediaEntry mediaEntry = GetMediaEntry(memo.MediumId);

        Memos[memo.Id] = new MemoEntry(memo, mediaEntry);
      }
    }

    /// <summary>
    /// DatabaseType is set by the initializer after the constructor has finished loading.
    /// </summary>
    internal static ProjectDatabaseInfo ForWorkcopyFile(ProjectLibraryInfo projectLibraryInfo, FileInfo projectDatabaseFile)
    {
      return new ProjectDatabaseInfo(projectLibraryInfo, projectDatabaseFile) { DatabaseType = ProjectDatabaseType.WorkCopy };
    }

    internal static ProjectDatabaseInfo ForBackupFile(ProjectLibraryInfo projectLibraryInfo, FileInfo projectDatabaseFile)
    {
      return new ProjectDatabaseInfo(projectLibraryInfo, projectDatabaseFile) { DatabaseType = ProjectDatabaseType.Backup };
    }

    /// <summary>
    /// Returns a shared empty array when the local handle has no database handle or no project
    /// handle relates to it, and a new array otherwise.
    /// </summary>
    public IReadOnlyCollection<MediaHandleEntry> GetLocalLibraryHandleReferences(LocalLibraryHandleEntry localLibraryHandleEntry)
    {
      if (localLibraryHandleEntry.DatabaseHandle == null) return Array.Empty<MediaHandleEntry>();

      var result = MediaHandleEntries.Where(mhe => mhe.GetRelatedLocalLibraryHandle() == localLibraryHandleEntry).ToArray();
      if (!result.Any()) return Array.Empty<MediaHandleEntry>();

      return result;
    }

    public IEnumerable<MediaEntry> GetFakeMedia()
    {
      return MediaTable.Values.Where(me => me is FakeMediaEntry);
    }

    public IEnumerable<MediaEntry> GetMedia(Func<MediaEntry, bool> predicate)
    {
      return MediaTable.Values.Where(predicate);
    }

    /// <summary>
    /// Handles whose location type is none of the four counted ones appear only in the total, e.g.
    /// 10 total with 3 Local, 2 Private, 4 Internal and 0 Linked leaves one uncounted.
    /// </summary>
    public void ReportInfo(StringBuilder sb)
    {
      sb.AppendLine(string.Format("Project: \"{0}\"".NlsNeutral(), Project?.Name));
      sb.AppendLine(string.Format("Database Type: {0}".NlsNeutral(), DatabaseType));
      sb.AppendLine();

      int totalHandles = MediaContentHandles.Count;
      int localHandles = MediaContentHandles.Values.Where(he => he.LocationType == MediaContentLocationType.Local).Count();
      int privateHandles = MediaContentHandles.Values.Where(he => he.LocationType == MediaContentLocationType.Private).Count();
      int internalHandles = MediaContentHandles.Values.Where(he => he.LocationType == MediaContentLocationType.Internal).Count();
      int linkedHandles = MediaContentHandles.Values.Where(he => he.LocationType == MediaContentLocationType.Linked).Count();

      sb.AppendLine(string.Format("## Handles ##".NlsNeutral(), Array.Empty<object>()));
      sb.AppendLine(string.Format("Total: {0}".NlsNeutral(), totalHandles));
      sb.AppendLine(string.Format("Local: {0}".NlsNeutral(), localHandles));
      sb.AppendLine(string.Format("Private[file]: {0}".NlsNeutral(), privateHandles));
      sb.AppendLine(string.Format("Internal[DB]: {0}".NlsNeutral(), internalHandles));
      sb.AppendLine(string.Format("Linked: {0}".NlsNeutral(), linkedHandles));
    }
  }
}
