/*
 * Opens a project's database and media-content folder as one library object and serves both the
 * stored model objects and their media content. The constructor picks the database path, builds a
 * ProjectLibraryContext and an ObjectRepository that refer to each other, and Open then loads the
 * repository's objects and finds the root user, while Create returns a library that skips that
 * load. Typed collections read from repository caches, and the Add methods push objects into them.
 * For content, each MediaContentHandle is either Internal, with its bytes held in the handle's
 * Content, or Private, as a file under ContentLocation joined with the handle's ContentLocation,
 * and the stream, file and existence methods switch on that type. HadChanges and IsDisposed raise
 * PropertyChanged only when their value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Data
{
	public sealed class ProjectLibrary : IDisposable, IDbLibrary, IDbLibraryDiagnostic, IContentProvider, IReadContentProvider, IContentProviderBase, INotifyPropertyChanged
	{
		/// <summary>
		/// Created after Context and given both this library and Context;
		/// Context.InitializeObjectRepository then receives it back, so each holds the other.
		/// </summary>
		internal readonly ObjectRepository Repository;
		private readonly ProjectLibraryContext Context;

		/// <summary>
		/// Size limit for keeping new content Internal instead of in a Private file: in
		/// PrepareNewContent(long) a sourceSize of 20000 stays Internal, while 20001 becomes
		/// Private.
		/// </summary>
		private static int GetInternalContentSizeMaximum()
		{
			return 20000;
		}

		public bool SendTelemetryOnClose { get; set; }

		/// <summary>
		/// A new preview of the project that is stored with the project's information when it is
		/// next updated; a holder without a preview deletes the stored one. Null when there is
		/// nothing to store.
		/// </summary>
		public ValueHolder<ProjectInfo.ProjectPreviewInfo> ProjectPreviewInfoToSave { get; set; }

		/// <summary>
		/// The path to the database file.
		/// </summary>
		public string DatabaseLocation { get; }

        /// <summary>
        /// The path to the media-content folder.
        /// </summary>
        public string ContentLocation { get; }

		public Guid Uuid { get; }

        #region HadChanges (bool)

        bool _HadChanges;

		/// <summary>
		/// Set true by SetHadChanged, or by SaveChanges when rows were written, and cleared only by
		/// ResetHadChanges; the setter compares first, so listeners hear only real transitions.
		/// </summary>
		public bool HadChanges
		{
			get
			{
				return _HadChanges;
			}
			private set
			{
				var hadChanged = this._HadChanges != value;
				_HadChanges = value;

				if (hadChanged)
				{
					this.OnPropertyChanged(nameof(HadChanges));
				}
			}
		}

		#endregion

		/// <summary>
		/// Returns a library without calling Load, so its caches are not loaded, RootUser is not
		/// looked up and LoadTimeMilliseconds stays -1.
		/// </summary>
		public static ProjectLibrary Create(
			Guid uuid, 
			string databasePath, 
			string mediaContentPath, 
			WorkCopyInfo workCopyInfo,
			Guid rootUserId)
		{
			return new ProjectLibrary(uuid, databasePath, mediaContentPath, workCopyInfo, rootUserId);
		}

		/// <summary>
		/// Public entry that always passes true for testRootUser and no load diagnostics.
		/// </summary>
		public static ProjectLibrary Open(
			Guid uuid, 
			string databasePath, 
			string mediaContentPath, 
			WorkCopyInfo workCopyInfo,
			Guid rootUserId)
		{
			return Open(uuid, databasePath, mediaContentPath, workCopyInfo, rootUserId, true);
		}

		internal static ProjectLibrary Open(
			Guid uuid, 
			string databasePath, 
			string mediaContentPath, 
			WorkCopyInfo workCopyInfo,
			Guid rootUserId,
            bool testRootUser,
			IObjectRepositoryLoadDiagnostics diagnostics = null)
		{
			// Construction only wires up the context and repository; Load must follow before the
			// typed collections hold the stored objects.
			ProjectLibrary api = new ProjectLibrary(uuid, databasePath, mediaContentPath, workCopyInfo, rootUserId);
            api.Load(testRootUser, diagnostics);
			return api;
		}

        public WorkCopyInfo WorkCopyInfo { get; }

        /// <summary>
        /// Only a Recover work copy is switched to Default; a null WorkCopyInfo or any other type
        /// is left as is, and the database path picked at construction does not change.
        /// </summary>
        public void ResetWorkCopyInfo()
        {
            if (this.WorkCopyInfo != null && this.WorkCopyInfo.WorkCopyType == WorkCopyType.Recover)
            {
                this.WorkCopyInfo.WorkCopyType = WorkCopyType.Default;
            }
        }

        /// <summary>
        /// Stays -1 until Load completes; exposed through
        /// IDbLibraryDiagnostic.LoadTimeMilliseconds.
        /// </summary>
        long LoadTimeMilliseconds = -1;

		private readonly MediaContentLocationType[] _SupportedLocationTypes;

        /// <summary>
        /// Order matters: Context must exist before the repository that takes it, and
        /// InitializeObjectRepository can only run once the repository exists.
        /// </summary>
        private ProjectLibrary(
			Guid uuid, 
			string databasePath, 
			string mediaContentPath, 
			WorkCopyInfo workCopyInfo,
			Guid rootUserId)
		{
			this.Uuid = uuid;
			this.RootUserId = rootUserId;
			this.DatabaseLocation = databasePath;
            this.ContentLocation = mediaContentPath;
            this.WorkCopyInfo = workCopyInfo;

			string databaseOpenLocation = this.DatabaseLocation;
            // With a work copy, the context opens WorkCopyPath, while DatabaseLocation still
            // reports the path that was passed in.
            if (this.WorkCopyInfo != null)
            {
                databaseOpenLocation = workCopyInfo.WorkCopyPath;
            }

			this.Context = new ProjectLibraryContext(databaseOpenLocation);
			this.Repository = new ObjectRepository(this, this.Context);
			this.Context.InitializeObjectRepository(this.Repository);

            // The stream and file methods below handle these two location types and throw or
            // return a fallback for any other.
            this._SupportedLocationTypes = new MediaContentLocationType[] {
				MediaContentLocationType.Internal,
				MediaContentLocationType.Private };
		}

		public void ResetHadChanges()
		{
			this.HadChanges = false;
		}

		public void SetHadChanged()
		{
			this.HadChanges = true;
		}

		void IDbLibrary.SaveChanges()
		{
			int saveChanges = this.Context.SynchronizedDo<int>(() => this.Context.SaveChanges());
			// Combined with OR so that a save writing zero rows never clears an earlier flag:
			// HadChanges true and saveChanges 0 stays true; false and 3 becomes true.
			HadChanges = HadChanges || (saveChanges > 0);
		}

		void IDbLibrary.AccessContext(Action<ProjectLibraryContext> action)
		{
			((IDbLibrary)this).AccessContext(context =>
			{
				action(context);
				return 0;
			});
		}

		TResult IDbLibrary.AccessContext<TResult>(Func<ProjectLibraryContext, TResult> action)
		{
			Contract.RequiresNotNull(action, nameof(action));

			// The action runs inside Context.SynchronizedDo and is handed the library's own
			// context, and its result is passed straight back.
			return this.Context.SynchronizedDo<TResult>(() => action(this.Context));
		}

		void IDbLibrary.AccessDbConnection(Action<System.Data.Common.DbConnection> action)
		{
			((IDbLibrary)this).AccessContext(context =>
			{
				// When Database is null the action receives a null connection instead of this
				// throwing.
				action(context.Database?.Connection);
				return 0;
			});
		}

		TResult IDbLibrary.AccessDbConnection<TResult>(Func<System.Data.Common.DbConnection, TResult> action)
		{
			return ((IDbLibrary)this).AccessContext(context => action(context.Database?.Connection));
		}

		/// <summary>
		/// The diagnostic members are explicit interface implementations, reachable only through an
		/// IDbLibraryDiagnostic reference.
		/// </summary>
		ProjectLibraryContext IDbLibraryDiagnostic.Context
		{
			get { return this.Context; }
		}

		System.Data.Common.DbConnection IDbLibraryDiagnostic.DbConnection
		{
			get { return this.Context.Database?.Connection; }
		}

		IObjectRepositoryDiagnostics IDbLibraryDiagnostic.ObjectRepository
		{
			get { return this.Repository; }
		}

		long IDbLibraryDiagnostic.LoadTimeMilliseconds
		{
			get { return this.LoadTimeMilliseconds; }
		}

		#region IsDisposed (bool)

		bool _IsDisposed;

		/// <summary>
		/// Set only by Dispose and never reset, so it changes, and notifies, at most once.
		/// </summary>
		public bool IsDisposed
		{
			get
			{
				return _IsDisposed;
			}
			private set
			{
				var hadChanged = this._IsDisposed != value;
				_IsDisposed = value;

				if (hadChanged)
				{
					this.OnPropertyChanged(nameof(IsDisposed));
				}
			}
		}

		#endregion

		public void Dispose()
		{
			// A second call returns here, so the repository and context are disposed and Disposed
			// is raised at most once.
			if (this.IsDisposed)
				return;

			// The flag is set before teardown, so handlers of PropertyChanged and Disposed already
			// see IsDisposed as true; the repository is then disposed before the context it was
			// built on.
			this.IsDisposed = true;
			this.Repository.Dispose();
			this.Context.Dispose();

			this.Disposed?.Invoke(this, EventArgs.Empty);
		}

		private void CheckDisposed()
		{
			if (this.IsDisposed)
			{
				throw new ObjectDisposedException("Project Library".NlsNeutral());
			}
		}

		public event EventHandler Disposed;

		/// <summary>
		/// Times the object load together with the root-user lookup and stores the total in
		/// LoadTimeMilliseconds.
		/// </summary>
		private void Load(bool testRootUser, IObjectRepositoryLoadDiagnostics diagnostics)
		{
			var watch = new Stopwatch();
			watch.Start();

			this.Repository.LoadObjects(diagnostics);

            // Ensure that the root user is loaded.
            var dummyTest = this.RootUser;

            watch.Stop();
			this.LoadTimeMilliseconds = watch.ElapsedMilliseconds;
		}

		/// <summary>
		/// Add an object to the repository. `item` must be a managed object (i.e. `item.Ref` cannot be `null`).
		/// </summary>
		/// <param name="item"></param>
		internal void AddObject<TObject>(TObject item)
			where TObject : ProjectLibraryObject
		{
			Contract.RequiresNotNull(item, nameof(item));

			// The cache is chosen by the compile-time type TObject; the Add methods below, e.g.
			// AddUser with a User argument, bind to this overload because it matches their
			// argument type exactly.
			this.Repository.GetFullCache<TObject>().Add(item, true);
		}

		/// <summary>
		/// Add an object to the repository. `item` must be a managed object (i.e. `item.Ref` cannot be `null`).
		/// </summary>
		/// <param name="item"></param>
		internal void AddObject(ProjectLibraryObject item)
		{
			Contract.RequiresNotNull(item, nameof(item));

			// The cache is chosen by the runtime type, so an object held in a ProjectLibraryObject
			// variable still lands in the cache of its concrete class.
			this.Repository.GetFullCache(item.GetType()).Add(item, true);
		}

		internal Guid RootUserId { get; }


        /// <summary>
        /// The users managed by this library
        /// </summary>
        public IEnumerable<User> Users { get => this.Repository.GetCache<User>().GetItems(); }

		public void AddUser(User user)
		{
			this.AddObject(user);
		}

		/// <summary>
		/// Linear scan with a current-culture, case-insensitive name comparison; returns the first
		/// match when names repeat, or null when none matches.
		/// </summary>
		public User GetUser(string name)
		{
			return this.Users.FirstOrDefault(t => t.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
		}

		public User GetUser(Guid uuid)
		{
            return this.Repository.GetCache<User>().GetItem(uuid, false);
        }


		public bool ContainsUser(string name)
		{
			// Uses the same comparison as GetUser(string), so it is true exactly when that lookup
			// finds a match.
			return this.Users.Any(each => each.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
		}

		#region RootUser (User)

        User _RootUser;

		/// <summary>
		/// Lazily cached: once found, the user is kept; a null result is not cached, so the next
		/// read looks it up again. The internal setter replaces the cached value directly.
		/// </summary>
		public User RootUser
		{
			get
			{
                if (_RootUser == null)
                {
                    _RootUser = GetUser(this.RootUserId);
                }
                return _RootUser;
            }
			internal set
			{
                _RootUser = value;
			}
		}

		#endregion


		#region Project (Project)

        /// <summary>
        /// The projects managed by this library
        /// </summary>
        public IEnumerable<Project> Projects { get => this.Repository.GetCache<Project>().GetItems(); }

        Project _Project;

		/// <summary>
		/// SingleOrDefault returns null when there is no project, so the lookup repeats on the next
		/// read, and throws InvalidOperationException when the cache holds more than one.
		/// </summary>
		public Project Project
		{
			get
			{
                if (_Project == null)
                {
                    _Project = this.Projects.SingleOrDefault();
                }
                return _Project;
			}
		}

		public void AddProject(Project project)
		{
			this.AddObject(project);
			// Caching the added project means Project returns it without querying the cache.
			_Project = project;
		}

		#endregion


		#region Documents

		/// <summary>
		/// The documents managed by this project.
		/// </summary>
		public IEnumerable<Document> Documents { get { return this.Repository.GetCache<Document>().GetItems(); } }

		public void AddDocument(Document document)
		{
			this.AddObject(document);
		}

		public Document GetDocument(Guid uuid)
		{
			// Linear scan by Id over all documents, unlike GetQuotation, which asks the cache
			// directly.
			return this.Documents.FirstOrDefault(t => t.Id.Equals(uuid));
		}
		#endregion

		#region Memos

		/// <summary>
		/// The memos managed by this project.
		/// </summary>
		public IEnumerable<Memo> Memos { get { return this.Repository.GetCache<Memo>().GetItems(); } }

		public Memo GetMemo(Guid uuid)
		{
			return this.Memos.FirstOrDefault(t => t.Id.Equals(uuid));
		}
		#endregion

		#region MemoTypes

		public IEnumerable<MemoType> MemoTypes { get { return this.Repository.GetCache<MemoType>().GetItems(); } }

		public bool ContainsMemoType(string name)
		{
			return this.MemoTypes.Any(each => each.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
		}

		public MemoType GetMemoType(string name)
		{
            return this.MemoTypes.FirstOrDefault(each => each.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
		}
		#endregion

		#region MemoGroups

		public IEnumerable<MemoGroup> MemoGroups
		{
			get { return this.Repository.GetCache<MemoGroup>().GetItems(); }
		}

		#endregion

		#region TagGroups

		public IEnumerable<TagGroup> TagGroups
		{
			get { return this.Repository.GetCache<TagGroup>().GetItems(); }
		}

		#endregion


		#region Tags

		/// <summary>
		/// The tags managed by this project.
		/// </summary>
		public IEnumerable<Tag> Tags { get { return this.Repository.GetCache<Tag>().GetItems(); } }

		public void AddTag(Tag tag)
		{
			this.AddObject(tag);
		}

		/// <summary>
		/// Scans every link whose Target equals entity under == and keeps the Sources that are
		/// Tags; a tag linked twice appears twice, as there is no Distinct.
		/// </summary>
		public IEnumerable<Tag> GetTags(Entity entity)
		{
			return (from link in this.Links
					where link.Target == entity
					select link.Source).OfType<Tag>();
		}
		#endregion

		#region Folders

		public void AddFolder(Folder folder)
		{
			this.AddObject(folder);
		}

		#endregion

		#region DocumentGroups

		public IEnumerable<DocumentGroup> DocumentGroups
		{ get { return this.Repository.GetCache<DocumentGroup>().GetItems(); } }

		#endregion

		#region RelationTypes

		/// <summary>
		/// The list of <see cref="RelationType"/> managed by this project.
		/// </summary>
		public IEnumerable<RelationType> RelationTypes { get { return this.Repository.GetCache<RelationType>().GetItems(); } }

		public void AddRelationType(RelationType relationType)
		{
			this.AddObject(relationType);
		}

		public RelationType GetRelationType(Guid relTypeUuid)
		{
            return this.Repository.GetCache<RelationType>().GetItem(relTypeUuid);
		}
		#endregion

		#region Quotations

		public IEnumerable<Quotation> Quotations { get { return this.Repository.GetCache<Quotation>().GetItems(); } }

		public Quotation GetQuotation(Guid uuid)
		{
            return this.Repository.GetCache<Quotation>().GetItem(uuid);
		}

        /// <summary>
        /// Inverse direction of GetTags: links whose Source is the tag, keeping the Targets that
        /// are Quotations.
        /// </summary>
        public IEnumerable<Quotation> GetQuotations(Tag tag)
        {
            return (from link in this.Links
                    where link.Source == tag
                    select link.Target).OfType<Quotation>();
        }
        #endregion

        #region Layers

        public IEnumerable<Layer> Layers { get { return this.Repository.GetCache<Layer>().GetItems(); } }

		#endregion

		#region Links

		public IEnumerable<Link> Links { get { return this.Repository.GetCache<Link>().GetItems(); } }

		public void AddLink(Link link)
		{
			this.AddObject(link);
		}

        #endregion

        #region Comments

        public IEnumerable<Comment> Comments { get { return this.Repository.GetCache<Comment>().GetItems(); } }

        #endregion

        #region MediaSources

        public void AddMediaSource(MediaSource source)
		{
			Contract.RequiresNotNull(source, nameof(source));

			this.AddObject(source);
		}

		public IEnumerable<MediaContentHandle> MediaContentHandles
		{
			get { return this.Repository.GetCache<MediaContentHandle>().GetItems(); }
		}

		public IEnumerable<Medium> Media { get { return this.Repository.GetCache<Medium>().GetItems(); } }


        public IEnumerable<MediaSource> MediaSources { get { return this.Repository.GetCache<MediaSource>().GetItems(); } }

		/// <summary>
		/// Returns the first source whose handle describes the same content, or null;
		/// FindMediaSource returns every match as an array, empty when none.
		/// </summary>
		public MediaSource FindFirstMediaSource(ContentIdentifier contentId)
		{
			return this.MediaSources.FirstOrDefault(ms => ms.Handle.DescribesSameContentAs(contentId));
		}

		public MediaSource[] FindMediaSource(ContentIdentifier contentId)
		{
			return this.MediaSources.Where(ms => ms.Handle.DescribesSameContentAs(contentId)).ToArray();
		}

		public MediaSource[] FindMediaSource(Medium medium)
		{
			return this.MediaSources.Where(ms => ms.Medium == medium).ToArray();
		}

		public Medium GetMedium(Guid uuid)
		{
			return this.Media.FirstOrDefault(t => t.Id.Equals(uuid));
		} 

		#endregion

		#region IContentProvider implementation

		public string ContentBaseLocation
		{
			get { return this.ContentLocation; }
		}

        #endregion

        #region PackedTerms

        public IEnumerable<PackedTerm> PackedTerms { get { return this.Repository.GetCache<PackedTerm>().GetItems(); } }

        public void AddPackedTerm(PackedTerm packedTerm)
        {
            this.AddObject(packedTerm);
        }

        #endregion

        #region ReferenceResolver

        public ProjectLibraryObject ResolveReference(ProjectLibraryObjectReference reference) {
			// Picks the full cache for the reference's ObjectType at run time, views it as a cache
			// of ProjectLibraryObject and fetches ObjectId from it.
			return ((IObjectCache<ProjectLibraryObject>) this.Repository.GetFullCache(reference.ObjectType)).GetItem(reference.ObjectId);
        }

		#endregion

		#region TranscriptExtensions

		public IEnumerable<TranscriptExtension> TranscriptExtensions { get { return this.Repository.GetCache<TranscriptExtension>().GetItems(); } }

		#endregion

		#region SupportedLocationTypes

		public MediaContentLocationType[] SupportedLocationTypes
		{
			// Returns the array built in the constructor, not a copy.
			get { return this._SupportedLocationTypes; }
		}

		#endregion

		public IContentAccess GetContentAccess(MediaContentHandle handle)
		{
			// Each call builds a new accessor bound to this provider; no accessor is cached per
			// handle.
			return new ContentAccessor(handle, this);
		}

		public IContentReadAccess GetReadContentAccess(IContentAccess readWriteAccessor)
		{
            Contract.RequiresNotNull(readWriteAccessor, nameof(readWriteAccessor));

			// Passes on only the handle, so the read accessor works on the same handle as the
			// read-write one.
			return this.GetReadContentAccess(readWriteAccessor.Handle);
		}

		public IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
		{
			return new ReadContentAccessor(handle, this);
		}

		#region Stream access

		/// <summary>
		/// Internal wraps the handle's Content.Data in a MemoryStream; Private opens the file at
		/// ContentLocation joined with the handle's ContentLocation. The caller owns and must
		/// dispose the returned stream.
		/// </summary>
		public Stream GetContentReadStream(MediaContentHandle handle)
		{
			switch (handle.LocationType)
			{
				case MediaContentLocationType.Internal:
                    return new MemoryStream(handle.Content.Data);
				case MediaContentLocationType.Private:
                    var file = new FileInfo(Path.Combine(
                        this.ContentLocation,
                        handle.ContentLocation));
                    return file.OpenRead();
				default:
					throw new ApplicationException("Unsupported content location".NlsNeutral());
			}
		}

		/// <summary>
		/// Same resolution as GetContentReadStream, but the stream is disposed by using once the
		/// action returns or throws.
		/// </summary>
		public void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
		{
			switch (handle.LocationType)
			{
				case MediaContentLocationType.Internal:
                    using (var str = new MemoryStream(handle.Content.Data))
                    {
                        action(str);
                    }
                    break;
				case MediaContentLocationType.Private:
                    var file = new FileInfo(Path.Combine(
                        this.ContentLocation,
                        handle.ContentLocation));
                    using (var str = file.OpenRead())
                    {
                        action(str);
                    }
					break;
				default:
					throw new ApplicationException("Unsupported content location".NlsNeutral());
			}
		}

		/// <summary>
		/// Internal collects what the action writes into a fresh MemoryStream and replaces the
		/// handle's Content with those bytes; Private creates or truncates the file. Other types
		/// throw ArgumentException, whereas the read methods throw ApplicationException.
		/// </summary>
		public void WithContentWriteStreamDo(MediaContentHandle handle, Action<Stream> action)
		{
			switch (handle.LocationType)
			{
				case MediaContentLocationType.Internal:
					using (var str = new MemoryStream())
					{
						action(str);
						int actualSize = (int) str.Length;

						var data = new byte[actualSize];
                        // After the action the stream position sits at the end, so without this
                        // rewind Read would return no bytes.
                        str.Seek(0, SeekOrigin.Begin);
                        str.Read(data, 0, actualSize);

                        handle.Content = new Content(data);
					}
					break;
				case MediaContentLocationType.Private:
                    var file = new FileInfo(Path.Combine(this.ContentLocation, handle.ContentLocation));
                    using (var str = file.Create())
                    {
                        action(str);
                    }
					break;
				default:
					throw new ArgumentException("Handle location type not supported".NlsNeutral());
			}
		}

		#endregion

		public IContentReadAccess[] FindAllContents(ContentIdentifier contentId)
		{
			// For now, we just compare sizes and hashs
			return MediaContentHandles.Where(
                handle => handle.ContentsSize == contentId.Size &&
                          handle.ContentHash.SequenceEqual(contentId.Hash))
				.Select(GetReadContentAccess).ToArray();
		}

		public IContentAccess PrepareNewContent()
		{
			// Always a Private handle, whatever the eventual size, since no size is known here.
			return GetContentAccess(new MediaContentHandle(MediaContentLocationType.Private));
		}

		/// <summary>
		/// Returns a bare handle rather than an accessor; Internal handles get a Content built from
		/// sourceSize and no ContentLocation, and ContentsSize is set for both types.
		/// </summary>
		public MediaContentHandle PrepareNewContent(long sourceSize)
		{
			MediaContentHandle handle;
			if (sourceSize > GetInternalContentSizeMaximum())
			{
				handle = new MediaContentHandle(MediaContentLocationType.Private);
			}
			else
			{
				handle = new MediaContentHandle(MediaContentLocationType.Internal)
				{
					Content = new Content((int) sourceSize),
					ContentLocation = null,
				};
			}

            handle.ContentsSize = sourceSize;
            return handle;
		}

		public IContentAccess PrepareNewContent(string componentName, ContentIdentifier contentId, bool mayUseInternalContent)
		{
			MediaContentHandle handle;

            // Internal needs all three conditions: internal use allowed, no component name and a
            // size within the limit. For example, componentName "a" with Size 10 gives a Private
            // handle whose ContentLocation is "a".
            if (mayUseInternalContent && componentName == null && contentId.Size <= GetInternalContentSizeMaximum())
			{
				handle = new MediaContentHandle(MediaContentLocationType.Internal, contentId);
				handle.Content = new Content((int) handle.ContentsSize);
			}
			else
			{
				handle = new MediaContentHandle(MediaContentLocationType.Private, contentId);
				if (componentName != null)
				{
					handle.ContentLocation = componentName;
				}
			}

			return GetContentAccess(handle);
		}

		public void RegisterWriteAccess(IContentAccess accessor)
		{
		}

		/// <summary>
		/// Internal content exists when both Content and its Data are non-null, Private when the
		/// file exists; any other type yields false instead of throwing.
		/// </summary>
		public bool ContentExists(MediaContentHandle mediaContentHandle)
		{
			switch (mediaContentHandle.LocationType)
			{
				case MediaContentLocationType.Internal:
					return mediaContentHandle.Content != null && mediaContentHandle.Content.Data != null;
				case MediaContentLocationType.Private:
					return GetFileInfo(mediaContentHandle).Exists;
				default:
					return false;
			}
		}

		public bool IsMissingContentHandle(MediaContentHandle handle)
		{
			return false;
		}

		/// <summary>
		/// Internal content has no file, so null is returned; unsupported types throw instead.
		/// </summary>
		public string GetContentFilename(MediaContentHandle handle)
		{
			switch (handle.LocationType)
			{
				case MediaContentLocationType.Internal:
					return null;
				case MediaContentLocationType.Private:
					return Path.Combine(this.ContentLocation, handle.ContentLocation);
				default:
					throw new ArgumentException("Unsupported content location type".NlsNeutral());
			}
		}

		public string GetComponentName(MediaContentHandle handle)
		{
			switch (handle.LocationType)
			{
				case MediaContentLocationType.Internal:
					return null;
				case MediaContentLocationType.Private:
					return handle.ContentLocation;
				default:
					throw new ArgumentException("Unsupported content location type".NlsNeutral());
			}
		}

		public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
		{
			Contract.RequiresNotNull(accessor, nameof(accessor));

			// Applies the identifier to the accessor's handle; the provider keeps no state of its
			// own for it.
			accessor.Handle.SetContentIdentifier(contentIdentifier);
		}

		/// <summary>
		/// Only Private handles qualify; the FileInfo handed to the action describes the same file
		/// the stream was opened on.
		/// </summary>
		public void WithFileBasedReadStreamDo(MediaContentHandle handle, Action<Stream, FileInfo> action)
		{
			if (handle.LocationType != MediaContentLocationType.Private)
			{
				throw new NotSupportedException("File based access is currently not supported for this location type".NlsNeutral());
			}

			this.WithContentReadStreamDo(handle, str => action(str, GetFileInfo(handle)));
		}

		/// <summary>
		/// Private content is handed over as its real file; otherwise the accessor supplies a
		/// temporary file copy through WithTemporaryFileCopyDo.
		/// </summary>
		public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action)
		{
			if (accessor.Handle.LocationType == MediaContentLocationType.Private)
			{
				action(GetFileInfo(accessor.Handle));
			}
			else
			{
				accessor.WithTemporaryFileCopyDo(action);
			}
		}

        public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor)
        {
            // True only for Private, the case where WithReadableFileDo uses the real file without
            // making a copy.
            return accessor.Handle.LocationType == MediaContentLocationType.Private;
        }

		public void DestroyContent(MediaContentHandle handle)
		{
			// GetFileInfo yields null for non-Private handles, so Internal content is left as is,
			// and a missing file is skipped instead of raising an error.
			var file = GetFileInfo(handle);
			if (file != null && file.Exists)
			{
				file.Delete();
			}
		}

		private FileInfo GetFileInfo(MediaContentHandle handle)
		{
			if (handle.LocationType == MediaContentLocationType.Private)
			{
				return new FileInfo(Path.Combine(this.ContentLocation, handle.ContentLocation));
			}
			return null;
		}

		string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor)
		{
			// Private shows the file path, Internal decodes the stored bytes as UTF-8 text, and a
			// null accessor or handle falls through to the unsupported message.
			if (contentAccessor?.Handle?.LocationType == MediaContentLocationType.Private)
			{
				return String.Format("Project Library: {0}".NlsNeutral(),
									Path.Combine(this.ContentLocation, contentAccessor.Handle.ContentLocation));
			}
			if (contentAccessor?.Handle?.LocationType == MediaContentLocationType.Internal)
			{
				return "Project Library: ".NlsNeutral() + Encoding.UTF8.GetString(contentAccessor.Handle?.Content?.Data ?? new byte[0]);
			}
			return "Project Library - Unsupported content location".NlsNeutral();
		}

		#region INotifyPropertyChanged implementation

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(String propertyName)
		{
			// Copying the delegate to a local means a handler removed between the null check and
			// the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		public override string ToString()
		{
			// Yields the runtime type name followed by the Uuid in parentheses, e.g.
			// "ProjectLibrary (" then the Guid then ")".
			return String.Format("{0} ({1})".NlsNeutral(), this.GetType().Name, this.Uuid);
		}
	}
}
