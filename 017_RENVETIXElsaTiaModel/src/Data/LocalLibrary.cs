/*
 * Keeps a local database of project records and a folder of content files, and serves those files
 * through the content-provider interfaces. Project records are cached in an in-memory set that
 * UpdateLocalProjectInfoRepository and new saves fill; project lookups read only that cache, while
 * writes go to the database first. Each database step opens its own LocalLibraryContext on
 * DatabaseLocation through Execute, ExecuteAndSave or ExecuteWork and disposes it when the step
 * ends, so cached entities are re-attached before they are changed. Content files live at
 * ContentLocation combined with each handle's ContentLocation, and only the Local location type is
 * served. The nested TransactionalLocalLibraryContentProvider forwards to the library but keeps
 * one work unit open across calls and saves it on Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.Model.Data
{
  public class LocalLibrary : IDisposable, IContentProvider, ISettingsDiagnostics
  {
    /// <summary>
    /// Raised with Add after a new record is saved, with Remove after a delete, and with Reset when
    /// a resync changed the cache; favorite, cloud-status and user updates of records already
    /// cached raise nothing.
    /// </summary>
    public event EventHandler<NotifyCollectionChangedEventArgs> ProjectInfoRepositoryChanged;

    #region properties
    public string DatabaseLocation { get; }
    public string ContentLocation { get; }
    /// <summary>
    /// Starts empty, so lookups return null until a resync or a new save has filled it; membership
    /// here decides whether SaveProjectInfo inserts or updates.
    /// </summary>
    private HashSet<ProjectInfo> ProjectInfoRepository { get; }
    #endregion

    /// <summary>
    /// Only local content is served; SupportedLocationTypes returns this same array instance.
    /// </summary>
    private readonly MediaContentLocationType[] _SupportedLocationTypes = { MediaContentLocationType.Local };

    /// <summary>
    /// Only stores the two paths; no database or file access happens until the first operation.
    /// </summary>
    public LocalLibrary(string localDatabasePath, string contentsLocation)
    {
      DatabaseLocation = localDatabasePath;
      ContentLocation = contentsLocation;
      ProjectInfoRepository = new HashSet<ProjectInfo>();
    }

    /// <summary>
    /// Nothing to release, since each operation opens and disposes its own context.
    /// </summary>
    public void Dispose()
    {
    }

    #region ProjectInfoRepository

    protected void OnProjectInfoRepositoryChanged(NotifyCollectionChangedEventArgs args)
    {
      ProjectInfoRepositoryChanged?.Invoke(this, args);
    }

    /// <summary>
    /// Exposes the live cache set, not a copy, so enumerating it while a save, delete or resync
    /// changes the set throws the usual HashSet modification error.
    /// </summary>
    public IEnumerable<ProjectInfo> ProjectInfos => ProjectInfoRepository;

    /// <summary>
    /// Picks the path by cache membership: a cached record is updated, any other record is inserted
    /// and then added to the cache.
    /// </summary>
    public void SaveProjectInfo(ProjectInfo info)
    {
      Contract.RequiresNotNull(info, nameof(info));
      if (ProjectInfoRepository.Contains(info))
      {
        SaveExistingProjectInfo(info);
      }
      else
      {
        SaveNewProjectInfo(info);
      }
    }

    /// <summary>
    /// The record was loaded by a context that is already disposed: Attach puts it into the fresh
    /// context as unchanged, and setting Modified makes SaveChanges write all its scalar columns.
    /// The cache already holds this same object, so no event is raised.
    /// </summary>
    private void SaveExistingProjectInfo(ProjectInfo projectInfo)
    {
      Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
      Execute(context =>
      {
        context.ProjectInfos.Attach(projectInfo);
        context.Entry(projectInfo).State = System.Data.Entity.EntityState.Modified;
        context.SaveChanges();
      });
    }

    /// <summary>
    /// The database insert comes first, so if SaveChanges throws, the cache stays without the
    /// record and no Add event fires.
    /// </summary>
    private void SaveNewProjectInfo(ProjectInfo projectInfo)
    {
      Execute(context =>
      {
        context.ProjectInfos.Add(projectInfo);
        context.SaveChanges();
      });
      ProjectInfoRepository.Add(projectInfo);
      OnProjectInfoRepositoryChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, projectInfo));
    }

    /// <summary>
    /// Looks for project info added to or removed from the local library and updates our cached
    /// library accordingly.  Returns true if anything changed.
    /// </summary>
    public bool UpdateLocalProjectInfoRepository()
    {
      // Compares by LibraryUuid, not by object: e.g. cache {A, B} and database {B, C} give
      // removedFromDatabase {A} and addedToDatabase {C}, so A's cached object is dropped and C's
      // row is loaded, while B keeps its cached object even if its row changed.
      var addedToDatabase = new HashSet<Guid>();
      var removedFromDatabase = new HashSet<Guid>();

      var local = new HashSet<Guid>( ProjectInfoRepository.Select( p => p.LibraryUuid ) );
      List<ProjectInfo> removeFromLocal = new List<ProjectInfo>();
      List<ProjectInfo> addToLocal = new List<ProjectInfo>();

      Execute( context =>
      {
        // Only ids are read first; full rows are loaded just for the ids that are new to the
        // cache.
        var library = new HashSet<Guid>( context.ProjectInfos.Select( p => p.LibraryUuid ) );
        foreach ( var id in local )
        {
          if ( !library.Contains( id ) )
            removedFromDatabase.Add( id );
        }

        foreach ( var id in library )
        {
          if ( !local.Contains( id ) )
            addedToDatabase.Add( id );
        }

        // Takes the cached objects themselves so removal hits the instances the set holds; First
        // always finds one, because every removed id was taken from the cache.
        removeFromLocal = removedFromDatabase.Select( id => ProjectInfoRepository.First( each => each.LibraryUuid == id ) ).ToList();
        // Runs inside the lambda because the query needs the open context to load these rows.
        addToLocal = context.ProjectInfos.Where( pi => addedToDatabase.Contains( pi.LibraryUuid ) ).ToList();
      } );

      // Computed before the set changes, so one Reset event covers all removals and additions
      // together.
      bool hasChanges = removeFromLocal.Any() || addToLocal.Any();
      ProjectInfoRepository.RemoveRange( removeFromLocal );
      ProjectInfoRepository.AddRange( addToLocal );

      if ( hasChanges )
      {
        OnProjectInfoRepositoryChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
      }

      return hasChanges;
    }



    /// <summary>
    /// Linear scan of the cache only; returns null when nothing with that LibraryUuid is cached.
    /// </summary>
    public ProjectInfo GetProjectInfo(Guid libraryUuid)
    {
      return ProjectInfoRepository.FirstOrDefault(each => each.LibraryUuid == libraryUuid);
    }

    /// <summary>
    /// Both ids must match the same cached record, otherwise null.
    /// </summary>
    public ProjectInfo GetProjectInfo(Guid projectUuid, Guid cloudId)
    {
      return ProjectInfoRepository.FirstOrDefault(each => each.ProjectUuid == projectUuid && each.CloudId == cloudId);
    }

    public ProjectInfo GetProjectInfo(ProjectLibrary library)
    {
      Contract.RequiresNotNull(library, nameof(library));
      return GetProjectInfo(library.Uuid);
    }

    /// <summary>
    /// Makes the record tracked by this context and loads its Settings rows at most once, so
    /// DeleteProject removes the record while its settings are tracked too.
    /// </summary>
    private void LoadProjectInfoSettings(ProjectInfo info, LocalLibraryContext context)
    {
      if (context.Entry(info).State == System.Data.Entity.EntityState.Detached)
      {
        context.ProjectInfos.Attach(info);
      }

      if (!context.Entry(info).Collection(g => g.Settings).IsLoaded)
      {
        context.Entry(info).Collection(g => g.Settings).Load();
      }
    }

    public void MarkFavorite(ProjectInfo projectInfo)
    {
      Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
      SetFavorite(projectInfo, true);
    }

    public void UnmarkFavorite(ProjectInfo projectInfo)
    {
      Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
      SetFavorite(projectInfo, false);
    }

    /// <summary>
    /// Changes the cached object and writes it through the update path; no event is raised.
    /// </summary>
    private void SetFavorite(ProjectInfo info, bool beFavorite)
    {
      Contract.RequiresNotNull(info, nameof(info));
      info.Favorite = beFavorite;
      SaveExistingProjectInfo(info);
    }

    /// <summary>
    /// Status and message are always overwritten, so the default message clears an earlier one.
    /// previousStatus is stored only when it is a settled state: e.g. None or Uploading leaves
    /// PreviousCloudStatus as it was, while any value other than None, Uploading and Downloading
    /// replaces it.
    /// </summary>
    public void UpdateCloudStatus(ProjectInfo projectInfo, CloudStatusType status, CloudStatusType previousStatus = CloudStatusType.None, string message = "")
    {
      Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
      Contract.RequiresNotNull(status, nameof(status));

      projectInfo.CloudStatus = status;
      projectInfo.CloudStatusMessage = message;

      if ( previousStatus != CloudStatusType.None &&
           previousStatus != CloudStatusType.Uploading &&
           previousStatus != CloudStatusType.Downloading )
        projectInfo.PreviousCloudStatus = previousStatus;

      // Goes through SaveProjectInfo, so a record that is not cached is inserted rather than
      // updated.
      SaveProjectInfo(projectInfo);
    }

    public void UpdateCloudLastModifiedDate(ProjectInfo projectInfo, DateTime dateTime)
    {
      Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
      Contract.RequiresNotNull(dateTime, nameof(dateTime));

      projectInfo.CloudLastModified = dateTime;

      SaveProjectInfo(projectInfo);
    }

    /// <summary>
    /// Does nothing when no cached record has this LibraryUuid.
    /// </summary>
    public void SetCurrentUser(Guid projectLibraryId, Guid userId)
    {
      var info = GetProjectInfo(projectLibraryId);
      if (info == null)
      {
        return;
      }
      info.CurrentUserId = userId;
      SaveProjectInfo(info);
    }

    /// <summary>
    /// Returns Guid.Empty when the library has no cached record, which looks the same to callers as
    /// a stored empty user id.
    /// </summary>
    public Guid GetCurrentUser(ProjectLibrary library)
    {
      Contract.RequiresNotNull(library, nameof(library));

      var info = GetProjectInfo(library);
      if (info != null)
      {
        return info.CurrentUserId;
      }
      return Guid.Empty;
    }

    public Guid GetCurrentUser(Guid projectLibraryId)
    {
      var info = GetProjectInfo(projectLibraryId);
      if (info != null)
      {
        return info.CurrentUserId;
      }
      return Guid.Empty;
    }

    /// <summary>
    /// Deleting a record that is not cached does nothing, even if its row exists in the database.
    /// </summary>
    public void DeleteProject(ProjectInfo projectInfo)
    {
      Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
      if (!ProjectInfoRepository.Contains(projectInfo))
      {
        return;
      }

      // The settings are loaded into the same context before Remove, so the related setting rows
      // are tracked when SaveChanges runs; the cache and the Remove event are updated only after
      // that save returns.
      ExecuteAndSave(context =>
      {
        LoadProjectInfoSettings(projectInfo, context);
        context.ProjectInfos.Remove(projectInfo);
      });
      ProjectInfoRepository.Remove(projectInfo);
      OnProjectInfoRepositoryChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, projectInfo));
    }

    /// <summary>
    /// Matches the project's library Uuid against cached records; a project with no Library, or
    /// whose library has no cached record, gives false.
    /// </summary>
    public bool ContainsProjectInfo(Project project)
    {
      Contract.RequiresNotNull(project, nameof(project));
      var libraryUuid = project.Library?.Uuid;
      if (libraryUuid == null)
      {
        return false;
      }

      return ProjectInfoRepository.Any(each => each.LibraryUuid == libraryUuid);
    }

    #endregion

    #region Settings
    /// <summary>
    /// These explicit interface members forward to the internal methods, so diagnostics can read
    /// the stored settings through ISettingsDiagnostics.
    /// </summary>
    IDictionary<Guid, ApplicationSettingValue> ISettingsDiagnostics.GetApplicationSettingValues()
    {
      return GetApplicationSettingValues();
    }

    IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> ISettingsDiagnostics.GetProjectSettingValues(Guid projectLibraryId)
    {
      return GetProjectSettingValues(projectLibraryId);
    }

    #region Application Setting Values

    /// <summary>
    /// Reads every stored row; rows whose SettingKey does not parse as a Guid are skipped, and when
    /// two rows parse to the same Guid the later row wins. The returned objects belong to a context
    /// that is disposed on return.
    /// </summary>
    internal IDictionary<Guid, ApplicationSettingValue> GetApplicationSettingValues()
    {
      IDictionary<Guid, ApplicationSettingValue> values = new ConcurrentDictionary<Guid, ApplicationSettingValue>();
      Execute(context =>
      {
        foreach (var value in context.ApplicationSettingValues)
        {
          if (value != null && Guid.TryParse(value.SettingKey, out var guid))
          {
            values[guid] = value;
          }
        }
      });
      return values;
    }

    /// <summary>
    /// Reconciles the stored rows with values by Guid key: a row whose key is not a Guid or is
    /// absent from values is removed, a matched row is rewritten when its item still has a
    /// Serializer, and any item still holding a Serializer afterwards is added as a new row. A null
    /// Serializer thus marks an item as stored and unchanged.
    /// </summary>
    internal void SaveApplicationSettingValues(IDictionary<Guid, ApplicationSettingValue> values)
    {
      if (values == null)
      {
        return;
      }

      void Action(LocalLibraryContext context)
      {
        var settings = context.ApplicationSettingValues;
        foreach (var value in settings)
        {
          if (value != null)
          {
            if (Guid.TryParse(value.SettingKey, out var guid))
            {
              values.TryGetValue(guid, out var item);
              if (item == null)
              {
                settings.Remove(value);
              }
              else
              {
                // Serializing into the existing row and then clearing Serializer keeps the second
                // loop from adding this item again as a new row.
                if (item.Serializer != null)
                {
                  var buffer = item.Serializer(item);
                  value.SettingType = item.SettingType;
                  value.SettingValue = buffer;
                  value.SettingType = "Not Used".NlsNeutral();
                  item.SettingValue = buffer;
                  item.Serializer = null;
                }
              }
            }
            else
            {
              settings.Remove(value);
            }
          }
        }

        // Only items not matched above can still have a Serializer here; each one's key is written
        // as the Guid string so GetApplicationSettingValues can parse it back.
        foreach (var keyValue in values)
        {
          if (keyValue.Value.Serializer != null)
          {
            var buffer = keyValue.Value.Serializer(keyValue.Value);
            keyValue.Value.SettingValue = buffer;
            keyValue.Value.SettingType = "Not Used".NlsNeutral();
            keyValue.Value.Serializer = null;
            keyValue.Value.SettingKey = keyValue.Key.ToString();
            settings.Add(keyValue.Value);
          }
        }
      }

      ExecuteAndSave(Action);
    }

    #endregion

    #region Project Setting Values

    /// <summary>
    /// Stored keys have the form projectGuid.settingGuid; the result groups them by the first Guid
    /// and then by the second. Returns an empty dictionary when no cached record has this
    /// LibraryUuid.
    /// </summary>
    internal IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> GetProjectSettingValues(Guid projectLibraryId)
    {
      ConcurrentDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> values = new ConcurrentDictionary<Guid, IDictionary<Guid, ProjectSettingValue>>();
      var info = GetProjectInfo(projectLibraryId);
      if (info == null)
      {
        return values;
      }

      //lazy loading does not seem to be working, so if we don't have settings yet retrieve them from the database.
      if (!info.Settings.Any())
      {
        // Attaching to a short-lived context just to load the collection fills info.Settings on
        // the cached object, so later calls find the settings already there; a record with no
        // settings at all is queried again on every call.
        Execute(context =>
        {
          context.ProjectInfos.Attach(info);
          context.Entry(info).Collection(g => g.Settings).Load();
        });
      }

      foreach (var setting in info.Settings)
      {
        if (setting != null && !string.IsNullOrEmpty(setting.SettingKey))
        {
          var keys = setting.SettingKey.Split('.');
          // E.g. two Guids joined by one dot give keys.Length 2 and both parse; a key with three
          // parts, or with a part that is not a Guid, is skipped.
          if (keys.Length == 2 && Guid.TryParse(keys[0], out var projectGuid) && Guid.TryParse(keys[1], out var settingGuid))
          {
            values.GetOrAdd(projectGuid, na => new ConcurrentDictionary<Guid, ProjectSettingValue>())[settingGuid] = setting;
          }
        }
      }
      return values;
    }

    /// <summary>
    /// Works like SaveApplicationSettingValues, but on the Settings collection of one cached record
    /// and with keys of the form projectGuid.settingGuid. Returns without writing when no cached
    /// record has this LibraryUuid.
    /// </summary>
    internal void SaveProjectSettingValues(Guid projectLibraryUuid, IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> values)
    {
      Contract.RequiresNotNull(values, nameof(values));
      if (values == null)
      {
        return;
      }

      var info = GetProjectInfo(projectLibraryUuid);
      if (info == null)
      {
        return;
      }

      void Action(LocalLibraryContext context)
      {
        // The record and its settings come from the cache and were loaded by contexts that are
        // already disposed, so they are attached here first; Entity Framework throws when Remove
        // is called on an untracked entity.
        if (context.Entry(info).State == System.Data.Entity.EntityState.Detached)
        {
          context.ProjectInfos.Attach(info);
        }

        foreach (var value in info.Settings)
        {
          if (context.Entry(value).State == System.Data.Entity.EntityState.Detached)
          {
            context.ProjectSettingValues.Attach(value);
          }
        }

        var uuidHelper = new HashSet<string>();
        // Iterates over a copy so the loop is not disturbed if removals change info.Settings.
        foreach (var value in info.Settings.ToArray())
        {
          if (value != null && !string.IsNullOrEmpty(value.SettingKey))
          {
            // A repeated key keeps only its first row; every later row with the same key is
            // removed from the database.
            if (uuidHelper.Contains(value.SettingKey))
            {
              context.ProjectSettingValues.Remove(value);
            }
            else
            {
              uuidHelper.Add(value.SettingKey);
              var keys = value.SettingKey.Split('.');
              if (keys.Length == 2)
              {
                if (Guid.TryParse(keys[0], out var projectGuid) && Guid.TryParse(keys[1], out var settingGuid))
                {
                  ProjectSettingValue item = null;
                  values.TryGetValue(projectGuid, out var dictionary);
                  if (dictionary != null)
                  {
                    dictionary.TryGetValue(settingGuid, out item);
                  }

                  // A row whose project Guid or setting Guid is missing from values is deleted.
                  if (item == null)
                  {
                    context.ProjectSettingValues.Remove(value);
                  }
                  else
                  {
                    if (item.Serializer != null)
                    {
                      var buffer = item.Serializer(item);
                      value.SettingType = item.SettingType;
                      value.SettingValue = buffer;
                      value.SettingType = "Not Used".NlsNeutral();
                      item.SettingValue = buffer;
                      item.Serializer = null;
                    }
                  }
                }
                else
                {
                  context.ProjectSettingValues.Remove(value);
                }
              }
            }
          }
        }

        // As in the application-setting save, only items that still hold a Serializer reach the
        // Add; each new row gets its composite key and is linked to this record through
        // ProjectInfo.
        foreach (var keyValue in values)
        {
          foreach (var settingValue in keyValue.Value)
          {
            if (settingValue.Value.Serializer != null)
            {
              var buffer = settingValue.Value.Serializer(settingValue.Value);
              settingValue.Value.SettingValue = buffer;
              settingValue.Value.SettingType = "Not Used".NlsNeutral();
              settingValue.Value.Serializer = null;
              // E.g. project Guid P and setting Guid S give the key P.S, which
              // GetProjectSettingValues splits back into the two Guids.
              settingValue.Value.SettingKey = String.Concat( keyValue.Key.ToString(), ".".NlsNeutral(), settingValue.Key.ToString() );
              settingValue.Value.ProjectInfo = info;
              context.ProjectSettingValues.Add(settingValue.Value);
            }
          }
        }
      }

      ExecuteAndSave(Action);
    }

    #endregion

    #endregion

    /// <summary>
    /// Runs action on a work unit around a fresh context and disposes that context afterwards.
    /// SaveChanges runs only when saveChanges is true and action returned normally; if action
    /// throws, nothing is saved.
    /// </summary>
    public void ExecuteWork( bool saveChanges, Action<LocalWorkUnit> action )
    {
      Contract.RequiresNotNull( action, nameof( action ) );
      using ( var context = new LocalLibraryContext( DatabaseLocation ) )
      {
        var wu = new LocalWorkUnit( context );
        action( wu );
        if ( saveChanges )
          context.SaveChanges();
      }
    }

    /// <summary>
    /// Same as ExecuteWork, but returns what func returned; that result is computed before any
    /// save, so if SaveChanges throws the result is lost.
    /// </summary>
    public T ExecuteWork<T>( bool saveChanges, Func<LocalWorkUnit, T> func )
    {
      Contract.RequiresNotNull( func, nameof( func ) );
      T res;
      using ( var context = new LocalLibraryContext( DatabaseLocation ) )
      {
        var wu = new LocalWorkUnit( context );
        res = func( wu );
        if ( saveChanges )
          context.SaveChanges();
      }

      return res;
    }

    /// <summary>
    /// Does not save on its own: changes made inside action are discarded unless action calls
    /// SaveChanges itself, as the project-record saves do.
    /// </summary>
    private void Execute(Action<LocalLibraryContext> action)
    {
      Contract.RequiresNotNull(action, nameof(action));
      using var context = new LocalLibraryContext(DatabaseLocation);
      action(context);
    }

    private TResult Execute<TResult>(Func<LocalLibraryContext, TResult> function)
    {
      Contract.RequiresNotNull(function, nameof(function));
      using var context = new LocalLibraryContext(DatabaseLocation);
      return function(context);
    }

    /// <summary>
    /// SaveChanges runs once, after action returns, for all the changes it made.
    /// </summary>
    private void ExecuteAndSave(Action<LocalLibraryContext> action)
    {
      Contract.RequiresNotNull(action, nameof(action));
      using var context = new LocalLibraryContext(DatabaseLocation);
      action(context);
      context.SaveChanges();
    }

    #region IContentProvider & IMediaContent

    public MediaContentLocationType[] SupportedLocationTypes => _SupportedLocationTypes;

    public string ContentBaseLocation => ContentLocation;

    /// <summary>
    /// Opens a short work unit just for this lookup and does not save it.
    /// </summary>
    public IContentReadAccess[] FindAllContents( ContentIdentifier contentId ) =>
      ExecuteWork( false, wu => FindAllContents( contentId, wu ) );

    /// <summary>
    /// Each matching handle row becomes a read accessor over a new MediaContentHandle copied from
    /// it; the accessor's provider is desiredReadContentProvider, or this library when none is
    /// given, so later reads route back to the provider that found it.
    /// </summary>
    public IContentReadAccess[] FindAllContents( ContentIdentifier contentId, LocalWorkUnit workUnit, IReadContentProvider desiredReadContentProvider = null ) =>
      FindAllHandles( contentId, workUnit ).Select( localHandle => new LocalLibraryReadContentAccessor( localHandle, CreateMediaContentHandle( localHandle ), desiredReadContentProvider ?? this ) as IContentReadAccess ).ToArray();

    public IContentReadAccess[] FindAllContents( Func<ContentIdentifier, bool> contentCheck, LocalWorkUnit workUnit, IReadContentProvider desiredReadContentProvider = null ) =>
      FindAllHandles( contentCheck, workUnit ).Select( localHandle => new LocalLibraryReadContentAccessor( localHandle, CreateMediaContentHandle( localHandle ), desiredReadContentProvider ?? this ) as IContentReadAccess ).ToArray();

    /// <summary>
    /// Checks only for the file on disk under ContentLocation; the handle's location type is not
    /// checked and no database row is read.
    /// </summary>
    public bool ContentExists( MediaContentHandle mediaContentHandle )
    {
      var fileInfo = new FileInfo(Path.Combine(ContentLocation, mediaContentHandle.ContentLocation));
      return fileInfo.Exists;
    }

    /// <summary>
    /// Always false: every handle counts as present here, whether or not its file exists.
    /// </summary>
    public bool IsMissingContentHandle( MediaContentHandle handle )
    {
      return false;
    }

    /// <summary>
    /// Full path for local handles, null for any other location type.
    /// </summary>
    public string GetContentFilename( MediaContentHandle handle )
    {
      if ( handle.LocationType == MediaContentLocationType.Local )
      {
        return Path.Combine( ContentLocation, handle.ContentLocation );
      }
      return null;
    }

    /// <summary>
    /// The component name is the handle's path relative to ContentLocation.
    /// </summary>
    public string GetComponentName( MediaContentHandle handle )
    {
      if ( handle.LocationType == MediaContentLocationType.Local )
      {
        return handle.ContentLocation;
      }
      return null;
    }

    /// <summary>
    /// Writes the identifier onto the accessor's handle and, for a read-write local accessor, onto
    /// its LocalHandle as well, so the handle and its database row carry the same identifier.
    /// </summary>
    public void SetContentIdentifier( IContentReadAccess accessor, ContentIdentifier contentIdentifier )
    {
      Contract.RequiresNotNull( accessor, nameof( accessor ) );
      Contract.RequiresNotNull( contentIdentifier, nameof( contentIdentifier ) );
      accessor.Handle.SetContentIdentifier( contentIdentifier );
      if ( accessor is LocalLibraryContentAccessor localLibraryContentAccessor )
      {
        localLibraryContentAccessor.LocalHandle?.SetContentIdentifier( contentIdentifier );
      }
    }

    /// <summary>
    /// The stream and the FileInfo refer to the same path; the stream is opened before action runs
    /// and closed when it returns.
    /// </summary>
    public void WithFileBasedReadStreamDo( MediaContentHandle handle, Action<Stream, FileInfo> action )
    {
      WithContentReadStreamDo( handle, str => action( str, new FileInfo( Path.Combine( ContentLocation, handle.ContentLocation ) ) ) );
    }

    /// <summary>
    /// Hands over the FileInfo without opening the file or checking that it exists.
    /// </summary>
    public void WithReadableFileDo( IContentReadAccess accessor, Action<FileInfo> action )
    {
      action( new FileInfo( Path.Combine( ContentLocation, accessor.Handle.ContentLocation ) ) );
    }

    public bool IsWithReadableFileBetterThanWithContentReadStreamDo( IContentReadAccess accessor )
    {
      return accessor.Handle.LocationType == MediaContentLocationType.Local;
    }

    public IContentAccess GetContentAccess( MediaContentHandle handle )
    {
      return GetContentAccess( handle, null );
    }

    /// <summary>
    /// Non-local handles throw ApplicationException; the new accessor keeps desiredContentProvider,
    /// or this library when it is null.
    /// </summary>
    public IContentAccess GetContentAccess( MediaContentHandle handle, IContentProvider desiredContentProvider )
    {
      if ( handle.LocationType == MediaContentLocationType.Local )
      {
        desiredContentProvider = desiredContentProvider ?? this;
        return new LocalLibraryContentAccessor( handle, desiredContentProvider );
      }
      throw new ApplicationException( "Unsupported location type for local content".NlsNeutral() );
    }

    public IContentReadAccess GetReadContentAccess( IContentAccess readWriteAccessor )
    {
      return GetReadContentAccess( readWriteAccessor, null );
    }

    /// <summary>
    /// A local read-write accessor keeps its LocalHandle in the new read accessor; any other
    /// accessor is turned into a read accessor built from its handle alone.
    /// </summary>
    public IContentReadAccess GetReadContentAccess( IContentAccess readWriteAccessor, IReadContentProvider desiredReadContentProvider )
    {
      Contract.RequiresNotNull( readWriteAccessor, nameof( readWriteAccessor ) );
      if ( readWriteAccessor is LocalLibraryContentAccessor localLibraryContentAccessor )
      {
        IContentReadAccess result = new LocalLibraryReadContentAccessor( localLibraryContentAccessor.LocalHandle, localLibraryContentAccessor.Handle, desiredReadContentProvider ?? this );
        return result;
      }
      return GetReadContentAccess( readWriteAccessor.Handle );
    }

    /// <summary>
    /// Adds a handle row only when none with the same Id is pending in this context or stored in
    /// the database. Local is checked first, so a handle added earlier in the same unit but not yet
    /// saved is not added twice.
    /// </summary>
    private static void RegisterHandle( LocalContentHandle localHandle, LocalWorkUnit wu )
    {
      if ( wu.Context.LocalContentHandles.Local.Any( lh => lh.Id == localHandle.Id ) )
        return;

      if ( wu.Context.LocalContentHandles.Any( lh => lh.Id == localHandle.Id ) )
        return;

      wu.Context.LocalContentHandles.Add( localHandle );
    }

    /// <summary>
    /// FileInfo.Create makes a new file or truncates an existing one at the handle's path, and the
    /// stream is closed when action returns. Non-local handles throw ArgumentException.
    /// </summary>
    public void WithContentWriteStreamDo( MediaContentHandle handle, Action<Stream> action )
    {
      if ( handle.LocationType == MediaContentLocationType.Local )
      {
        FileInfo fileInfo = new FileInfo( Path.Combine( ContentLocation, handle.ContentLocation ) );
        using ( var fsOutput = fileInfo.Create() )
        {
          action( fsOutput );
        }
      }
      else
      {
        throw new ArgumentException( "Unsupported content location type".NlsNeutral() );
      }
    }

    public IContentAccess PrepareNewContent()
    {
      return PrepareNewContent( null );
    }

    public class ContentHandleNotExistingException : ApplicationException
    {
      public ContentHandleNotExistingException()
      {
      }

      public ContentHandleNotExistingException( string message ) : base( message )
      {
      }

      public ContentHandleNotExistingException( string message, Exception inner ) : base( message, inner )
      {
      }
    }

    /// <summary>
    /// Creates a local handle with no identifier or location set, paired with a LocalContentHandle
    /// for the database side; this method writes neither a file nor a database row.
    /// </summary>
    private IContentAccess PrepareNewContent( IContentProvider desiredContentProvider )
    {
      MediaContentHandle handle = new MediaContentHandle( MediaContentLocationType.Local );
      return new LocalLibraryContentAccessor( new LocalContentHandle( handle ), handle, desiredContentProvider ?? this );
    }

    public IContentAccess PrepareNewContent( string componentName, ContentIdentifier contentId, bool mayUseInternalContent )
    {
      return PrepareNewContent( componentName, contentId, mayUseInternalContent, null );
    }

    /// <summary>
    /// A non-null componentName becomes the handle's ContentLocation, the file name under
    /// ContentLocation; with null the handle keeps its default location.
    /// </summary>
    public IContentAccess PrepareNewContent( string componentName, ContentIdentifier contentId, bool mayUseInternalContent, IContentProvider desiredContentProvider )
    {
      MediaContentHandle handle = new MediaContentHandle( MediaContentLocationType.Local, contentId );
      if ( componentName != null )
      {
        handle.ContentLocation = componentName;
      }
      return new LocalLibraryContentAccessor( new LocalContentHandle( handle ), handle, desiredContentProvider ?? this );
    }

    /// <summary>
    /// Only an accessor of type LocalLibraryReadContentAccessor that has a LocalHandle is
    /// registered; any other accessor leaves the work unit unchanged.
    /// </summary>
    private static void RegisterWriteAccess( IContentAccess accessor, LocalWorkUnit wu )
    {
      if ( accessor is LocalLibraryReadContentAccessor localLibraryContentAccessor )
      {
        var localHandle = localLibraryContentAccessor.LocalHandle;
        if ( localHandle != null )
        {
          RegisterHandle( localHandle, wu );
        }
      }
    }

    /// <summary>
    /// Registers in its own work unit and saves at once, unlike the transactional provider, which
    /// registers into its shared unit and saves on Dispose.
    /// </summary>
    public void RegisterWriteAccess(IContentAccess accessor)
    {
      ExecuteWork(true, wu => LocalLibrary.RegisterWriteAccess(accessor, wu));
    }

    /// <summary>
    /// The stream is disposed after action even if action throws.
    /// </summary>
    public void WithContentReadStreamDo( MediaContentHandle handle, Action<Stream> action )
    {
      using ( Stream stream = GetContentReadStreamInternal( handle ) )
      {
        action( stream );
      }
    }

    public IContentReadAccess GetReadContentAccess( MediaContentHandle handle )
    {
      return GetReadContentAccess( handle, null );
    }

    /// <summary>
    /// Non-local handles throw ApplicationException; the accessor uses desiredReadContentProvider,
    /// or this library when it is null.
    /// </summary>
    private IContentReadAccess GetReadContentAccess( MediaContentHandle handle, IReadContentProvider desiredReadContentProvider )
    {
      if ( handle.LocationType == MediaContentLocationType.Local )
      {
        desiredReadContentProvider = desiredReadContentProvider ?? this;
        return new LocalLibraryReadContentAccessor( handle, desiredReadContentProvider );
      }
      throw new ApplicationException( "Unsupported location type for local content".NlsNeutral() );
    }

    /// <summary>
    /// FileInfo.OpenRead throws when the file is missing.
    /// </summary>
    private Stream GetContentReadStreamInternal( MediaContentHandle handle )
    {
      FileInfo fileInfo = GetFileInfo( handle );
      return fileInfo.OpenRead();
    }

    /// <summary>
    /// The caller owns the returned stream and must dispose it.
    /// </summary>
    public Stream GetContentReadStream( MediaContentHandle handle )
    {
      return GetContentReadStreamInternal( handle );
    }

    /// <summary>
    /// Deletes the file only when it exists, so a second call does nothing; no database row is
    /// touched here.
    /// </summary>
    public void DestroyContent( MediaContentHandle handle )
    {
      FileInfo fileInfo = GetFileInfo( handle );
      if ( fileInfo.Exists )
      {
        fileInfo.Delete();
      }
    }

    /// <summary>
    /// Maps a local handle to its file path under ContentLocation; non-local handles throw
    /// ArgumentException.
    /// </summary>
    private FileInfo GetFileInfo( MediaContentHandle handle )
    {
      if ( handle.LocationType == MediaContentLocationType.Local )
      {
        var fileInfo = new FileInfo( Path.Combine( ContentLocation, handle.ContentLocation ) );
        return fileInfo;
      }

      throw new ArgumentException( "Unsupported content location type".NlsNeutral() );
    }

    /// <summary>
    /// A null accessor or handle gets the unsupported message instead of an exception.
    /// </summary>
    string IContentProviderBase.GetDiagnosticString( IContentAccessorBase contentAccessor )
    {
      if ( contentAccessor?.Handle?.LocationType == MediaContentLocationType.Local )
      {
        return string.Format( "Local Library: {0}".NlsNeutral(), Path.Combine( ContentLocation, contentAccessor.Handle.ContentLocation ) );
      }
      return "Local Library - Unsupported content location".NlsNeutral();
    }

    /// <summary>
    /// Builds a handle that points at a component file by name, with no content identifier.
    /// </summary>
    internal MediaContentHandle CreateContentLocationBasedHandleFor( string componentFileName )
    {
      return new MediaContentHandle( MediaContentLocationType.Local ) { ContentLocation = componentFileName };
    }

    /// <summary>
    /// Copies the identifier, compression flag and relative location from the database row into a
    /// new handle.
    /// </summary>
    private static MediaContentHandle CreateMediaContentHandle( LocalContentHandle handle )
    {
      return new MediaContentHandle(MediaContentLocationType.Local, handle.GetContentIdentifier())
      {
        Compressed = handle.Compressed,
        ContentLocation = handle.ContentLocation
      };
    }

    private static IEnumerable<LocalContentHandle> FindAllHandles( ContentIdentifier contentId, LocalWorkUnit workUnit )
    {
      // Matches by size and hex hash string. The Local query finds handles added in this work unit
      // but not saved yet, the second query finds saved rows, and the set drops an entity found by
      // both, since a tracking query returns the instance already tracked.
      var hexHash = contentId.GetHashString();

      // First find all local contents that match our search criteria
      var baseSizeQuery = workUnit.Context.LocalContentHandles.Local.Where( h => h.ContentSize == contentId.Size && h.ContentHash == hexHash ).ToArray();
      var baseQuery = workUnit.Context.LocalContentHandles.Where( h => h.ContentSize == contentId.Size && h.ContentHash == hexHash ).ToArray();

      var combinedSet = new HashSet<LocalContentHandle>();
      combinedSet.UnionWith( baseSizeQuery );
      combinedSet.UnionWith( baseQuery );

      return combinedSet.ToArray();
    }

    /// <summary>
    /// Loads every stored handle row plus any pending ones, then applies contentCheck in memory to
    /// each identifier, so the cost grows with the whole table.
    /// </summary>
    private static IEnumerable<LocalContentHandle> FindAllHandles( Func<ContentIdentifier, bool> contentCheck, LocalWorkUnit workUnit )
    {
      var baseQuery = new HashSet<LocalContentHandle>();
      baseQuery.AddRange( workUnit.Context.LocalContentHandles.Local );
      baseQuery.AddRange( workUnit.Context.LocalContentHandles );

      var query = baseQuery.Where( h => contentCheck( h.GetContentIdentifier() ) );

      return query.ToArray();
    }

    internal int AmountOfMediaContentHandles()
    {
      return ExecuteWork( false, wu => AmountOfMediaContentHandles( wu ) );
    }

    /// <summary>
    /// Counts saved rows in the database; handles added to this work unit but not saved are not
    /// counted.
    /// </summary>
    internal int AmountOfMediaContentHandles( LocalWorkUnit workUnit )
    {
      return workUnit.Context.LocalContentHandles.Count();
    }
    #endregion IContentProvider & IMediaContent

    #region implementation of IReadContentProvider

    /// <summary>
    /// Wraps the library so every accessor it hands out names this provider as its provider, and
    /// handle registrations go into one shared work unit that is saved on Dispose. Reads and file
    /// operations go straight to the library and the file system.
    /// </summary>
    public class TransactionalLocalLibraryContentProvider : IContentProvider, IDisposable
    {
      private readonly LocalLibrary LocalLibrary;
      private readonly LocalWorkUnit LocalWorkUnit;
      private bool Disposed;

      public TransactionalLocalLibraryContentProvider( LocalLibrary localLibrary, LocalWorkUnit localWorkUnit )
      {
        LocalLibrary = localLibrary;
        LocalWorkUnit = localWorkUnit;
      }

      /// <summary>
      /// Creates its own context on the library's database for the shared work unit.
      /// </summary>
      public TransactionalLocalLibraryContentProvider( LocalLibrary localLibrary ) : this( localLibrary, new LocalWorkUnit( new LocalLibraryContext( localLibrary.DatabaseLocation ) ) )
      {
      }

      #region reading part

      public MediaContentLocationType[] SupportedLocationTypes => LocalLibrary.SupportedLocationTypes;
      public string ContentBaseLocation => LocalLibrary.ContentBaseLocation;

      public bool ContentExists( MediaContentHandle handle )
      {
        return LocalLibrary.ContentExists( handle );
      }

      public bool IsMissingContentHandle( MediaContentHandle handle )
      {
        return false;
      }

      public IContentReadAccess[] FindAllContents( ContentIdentifier contentId )
      {
        // Searches within the shared work unit, so handles registered through this provider but
        // not yet saved are found.
        return LocalLibrary.FindAllContents( contentId, LocalWorkUnit, this );
      }

      public string GetContentFilename( MediaContentHandle handle )
      {
        return LocalLibrary.GetContentFilename( handle );
      }

      public string GetComponentName( MediaContentHandle handle )
      {
        return LocalLibrary.GetComponentName( handle );
      }

      public void SetContentIdentifier( IContentReadAccess accessor, ContentIdentifier contentIdentifier )
      {
        LocalLibrary.SetContentIdentifier( accessor, contentIdentifier );
      }

      public void WithFileBasedReadStreamDo( MediaContentHandle mediaContentHandle, Action<Stream, FileInfo> action )
      {
        LocalLibrary.WithFileBasedReadStreamDo( mediaContentHandle, action );
      }

      public void WithReadableFileDo( IContentReadAccess accessor, Action<FileInfo> action )
      {
        LocalLibrary.WithReadableFileDo( accessor, action );
      }

      public bool IsWithReadableFileBetterThanWithContentReadStreamDo( IContentReadAccess accessor )
      {
        return LocalLibrary.IsWithReadableFileBetterThanWithContentReadStreamDo( accessor );
      }

      public IContentReadAccess GetReadContentAccess( MediaContentHandle handle )
      {
        return LocalLibrary.GetReadContentAccess( handle, this );
      }

      public void WithContentReadStreamDo( MediaContentHandle handle, Action<Stream> action )
      {
        LocalLibrary.WithContentReadStreamDo( handle, action );
      }

      public Stream GetContentReadStream( MediaContentHandle handle )
      {
        return LocalLibrary.GetContentReadStream( handle );
      }

      #endregion reading part

      #region implementation of IContentProvider, IReadContentProvider
      public IContentAccess GetContentAccess( MediaContentHandle handle )
      {
        return LocalLibrary.GetContentAccess( handle, this );
      }

      public IContentReadAccess GetReadContentAccess( IContentAccess readWriteAccessor )
      {
        return LocalLibrary.GetReadContentAccess( readWriteAccessor, this );
      }

      public void WithContentWriteStreamDo( MediaContentHandle handle, Action<Stream> action )
      {
        LocalLibrary.WithContentWriteStreamDo( handle, action );
      }

      public IContentAccess PrepareNewContent()
      {
        return LocalLibrary.PrepareNewContent( this );
      }

      public IContentAccess PrepareNewContent( string componentName, ContentIdentifier contentId, bool mayUseInternalContent )
      {
        return LocalLibrary.PrepareNewContent( componentName, contentId, mayUseInternalContent, this );
      }

      public void DestroyContent( MediaContentHandle handle )
      {
        LocalLibrary.DestroyContent( handle );
      }

      #endregion implementation of IContentProvider, IReadContentProvider

      public void RegisterWriteAccess( IContentAccess accessor )
      {
        // Adds the handle to the shared work unit without saving; it reaches the database when
        // Dispose runs.
        LocalLibrary.RegisterWriteAccess( accessor, LocalWorkUnit );
      }

      string IContentProviderBase.GetDiagnosticString( IContentAccessorBase contentAccessor )
      {
        IContentProviderBase source = this.LocalLibrary;
        return source?.GetDiagnosticString( contentAccessor ) ?? "Transactional Local Library - Unsupported content location".NlsNeutral();
      }

      /// <summary>
      /// The finalizer path neither saves nor disposes the context, since other managed objects
      /// must not be touched during finalization.
      /// </summary>
      ~TransactionalLocalLibraryContentProvider()
      {
        Dispose( false );
      }

      /// <summary>
      /// Runs once: with disposing true it saves all pending changes of the shared work unit and
      /// disposes its context, including a context passed in through the two-argument constructor.
      /// A second call does nothing.
      /// </summary>
      protected virtual void Dispose( bool disposing )
      {
        if ( !Disposed )
        {
          if ( disposing )
          {
            LocalWorkUnit.Context.SaveChanges();
            LocalWorkUnit.Context.Dispose();
          }

          Disposed = true;
        }
      }

      public void Dispose()
      {
        Dispose( true );
        GC.SuppressFinalize( this );
      }
    }
    #endregion
  }
}
