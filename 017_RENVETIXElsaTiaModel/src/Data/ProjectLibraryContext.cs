/*
 * Entity Framework 6 context for a project library database. It exposes one DbSet per stored type,
 * registers the mapping classes in OnModelCreating, and hands per-type set selectors to an
 * ObjectRepository so that component can build its caches from any context. Process-wide
 * performance counters, registered once in the static constructor, tally how many contexts are
 * created and how often saves are requested. Callers that share one instance across threads route
 * work through SynchronizedDo, which serializes on SyncLock. Startup attaches a file-backed
 * mapping view cache stored in the application data folder.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.MappingViews;
using System.Data.Entity.ModelConfiguration;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using InteractivePreGeneratedViews;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Data.Mapping;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.Data
{
    public class ProjectLibraryContext : DbContext
    {
        /// <summary>
        /// Static, so the counts add up over every instance in the process rather than per context.
        /// </summary>
        static readonly PerfCounter ContextCreated, ContextSaved;
        static readonly StringBuilder Logger = new StringBuilder();
        static string LogText = string.Empty;

        private static void DoLog(string str)
        {
            Logger.AppendLine(str);
            Logger.AppendLine();
            LogText += str + "\r\n\r\n".NlsNeutral();
        }

        /// <summary>
        /// Runs once per process before the type is first used, so counter registration and the
        /// initializer setting happen exactly once.
        /// </summary>
        static ProjectLibraryContext()
        {
            ContextCreated = PerfCounter.Register("# of new Project Library Contexts".NlsNeutral(), "Counts the number of times a new ProjectLibraryContext was created".NlsNeutral());
            ContextSaved = PerfCounter.Register("# of Project Library Contexts Save Changes".NlsNeutral(), "Counts the number of times a ProjectLibraryContext was saved".NlsNeutral());
            // A null initializer turns off EF database initialization for this context type, so
            // the schema must already exist; EF will neither create nor migrate it.
            Database.SetInitializer<ProjectLibraryContext>(null);
        }

        /// <summary>
        /// Guards only work run through SynchronizedDo or code that locks this object itself;
        /// DbContext is not thread-safe, so any other use from several threads stays unguarded.
        /// </summary>
        internal readonly object SyncLock = new object();

        /// <summary>
        /// Unlike the other two constructors, this one leaves proxy creation, lazy loading and
        /// automatic change detection at EF's defaults, which are all on, and finds its connection
        /// by EF's name convention; Startup builds its context this way.
        /// </summary>
        public ProjectLibraryContext() : base()
        {
            ContextCreated.Increment();
        }

        /// <summary>
        /// With AutoDetectChangesEnabled off, SaveChanges does not scan tracked entities for edits:
        /// a property change on an Unchanged entity is not written unless its entry state is set or
        /// ChangeTracker.DetectChanges is called first. With proxies and lazy loading off,
        /// navigation properties stay unloaded until filled by Include or an explicit load.
        /// </summary>
        public ProjectLibraryContext(string connectionString) : base(connectionString)
        {
            ContextCreated.Increment();
            Contract.ParameterNotUsed(nameof(DoLog));
            this.Configuration.ProxyCreationEnabled = false;
            this.Configuration.LazyLoadingEnabled = false;
            this.Configuration.AutoDetectChangesEnabled = false;
        }

        /// <summary>
        /// Same configuration as the string constructor. When contextOwnsConnection is true,
        /// disposing the context also disposes connection; when false, the caller keeps ownership
        /// and must close it.
        /// </summary>
        public ProjectLibraryContext(System.Data.Common.DbConnection connection, bool contextOwnsConnection) : base(connection, contextOwnsConnection)
        {
            ContextCreated.Increment();
            this.Configuration.AutoDetectChangesEnabled = false;
            this.Configuration.ProxyCreationEnabled = false;
            this.Configuration.LazyLoadingEnabled = false;
        }

        /// <summary>
        /// EF6 assigns each public DbSet property that has a setter when a context is constructed,
        /// so these sets are populated on a live instance without any code here.
        /// </summary>
        public DbSet<ChangeLogEntry> ChangeLogEntries { get; set; }
        public DbSet<ChangeLog> ChangeLogs { get; set; }
        public DbSet<Comment> Comments { get; set; }
        public DbSet<Content> Contents { get; set; }
        public DbSet<DocumentGroup> DocumentGroups { get; set; }
        public DbSet<Document> Documents { get; set; }
        public DbSet<Layer> Layers { get; set; }
        public DbSet<Medium> Media { get; set; }
        public DbSet<MediaLink> MediaLinks { get; set; }
        public DbSet<MediaContentHandle> MediaContentHandles { get; set; }
        public DbSet<MediaContentAttachment> MediaContentAttachments { get; set; }
        public DbSet<MediaContentChild> MediaContentChilds { get; set; }
        public DbSet<MediaSource> MediaSources { get; set; }
        public DbSet<MemoGroup> MemoGroups { get; set; }
        public DbSet<MemoGroupMemo> MemoGroupMemos { get; set; }
        public DbSet<Memo> Memos { get; set; }
        public DbSet<MemoType> MemoTypes { get; set; }
        public DbSet<Project> Projects { get; set; }
        /// <summary>
        /// Entities is the one set in this list with no matching CreateCache call in
        /// InitializeObjectRepository.
        /// </summary>
        public DbSet<Entity> Entities { get; set; }
        public DbSet<Quotation> Quotations { get; set; }
        public DbSet<RelationType> RelationTypes { get; set; }
        public DbSet<RelationTypeGroup> RelationTypeGroups { get; set; }
        public DbSet<RelationTypeGroupRelationType> RelationTypeGroupRelationTypes { get; set; }
        public DbSet<TagGroup> TagGroups { get; set; }
        public DbSet<Tag> Tags { get; set; }
        public DbSet<TagGroupTag> TagGroupTags { get; set; }
        public DbSet<DocumentGroupDocument> DocumentGroupDocuments { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Link> Links { get; set; }
        public DbSet<NetworkView> NetworkViews { get; set; }
        public DbSet<NetworkViewGroup> NetworkViewGroups { get; set; }
        public DbSet<NetworkViewGroupNetworkView> NetworkViewGroupNetworkViews { get; set; }
        public DbSet<NetworkViewNode> NetworkViewNodes { get; set; }
        public DbSet<GraphicLocation> GraphicLocations { get; set; }
        public DbSet<TextLocation> TextLocations { get; set; }
        public DbSet<CameraLocation> CameraLocations { get; set; }
        public DbSet<MultimediaLocation> MultimediaLocations { get; set; }
        public DbSet<PDFTextLocation> PDFTextLocations { get; set; }
        public DbSet<PDFGraphicLocation> PDFGraphicLocations { get; set; }
        public DbSet<SurveyLocation> SurveyLocations { get; set; }
        public DbSet<PackedTerm> PackedTerms { get; set; }
        public DbSet<TranscriptExtension> TranscriptExtensions { get; set; }
        public DbSet<SynchroPoint> SynchroPoints { get; set; }
        public DbSet<ColorDefinition> ColorDefinitions { get; set; }
        public DbSet<WordList> WordLists { get; set; }
        public DbSet<Word> Words { get; set; }
        public DbSet<Folder> Folders { get; set; }

        /// <summary>
        /// Each call pairs an entity type with a lambda that picks that type's set from a context,
        /// so the repository can query the type from whatever context it is handed later. A DbSet
        /// added above gets no cache unless a line is added here too. A null repository fails the
        /// RequiresNotNull check before any cache is created.
        /// </summary>
        internal void InitializeObjectRepository(ObjectRepository repository)
        {
            Contract.RequiresNotNull(repository, "repository");
            repository.CreateCache<ChangeLogEntry>(context => context.ChangeLogEntries);
            repository.CreateCache<ChangeLog>(context => context.ChangeLogs);
            repository.CreateCache<Comment>(context => context.Comments);
            repository.CreateCache<Content>(context => context.Contents);
            repository.CreateCache<DocumentGroup>(context => context.DocumentGroups);
            repository.CreateCache<Document>(context => context.Documents);
            repository.CreateCache<Layer>(context => context.Layers);
            repository.CreateCache<Link>(context => context.Links);
            repository.CreateCache<Medium>(context => context.Media);
            repository.CreateCache<MediaLink>(context => context.MediaLinks);
            repository.CreateCache<MediaContentHandle>(context => context.MediaContentHandles);
            repository.CreateCache<MediaContentAttachment>(context => context.MediaContentAttachments);
            repository.CreateCache<MediaContentChild>(context => context.MediaContentChilds);
            repository.CreateCache<MediaSource>(context => context.MediaSources);
            repository.CreateCache<MemoGroup>(context => context.MemoGroups);
            repository.CreateCache<Memo>(context => context.Memos);
            repository.CreateCache<MemoGroupMemo>(context => context.MemoGroupMemos);
            repository.CreateCache<MemoType>(context => context.MemoTypes);
            repository.CreateCache<NetworkViewNode>(context => context.NetworkViewNodes);
            repository.CreateCache<NetworkView>(context => context.NetworkViews);
            repository.CreateCache<NetworkViewGroup>(context => context.NetworkViewGroups);
            repository.CreateCache<NetworkViewGroupNetworkView>(context => context.NetworkViewGroupNetworkViews);
            repository.CreateCache<Project>(context => context.Projects);
            repository.CreateCache<Quotation>(context => context.Quotations);
            repository.CreateCache<RelationType>(context => context.RelationTypes);
            repository.CreateCache<RelationTypeGroup>(context => context.RelationTypeGroups);
            repository.CreateCache<RelationTypeGroupRelationType>(context => context.RelationTypeGroupRelationTypes);
            repository.CreateCache<TagGroup>(context => context.TagGroups);
            repository.CreateCache<Tag>(context => context.Tags);
            repository.CreateCache<TagGroupTag>(context => context.TagGroupTags);
            repository.CreateCache<DocumentGroupDocument>(context => context.DocumentGroupDocuments);
            repository.CreateCache<User>(context => context.Users);
            repository.CreateCache<GraphicLocation>(context => context.GraphicLocations);
            repository.CreateCache<TextLocation>(context => context.TextLocations);
            repository.CreateCache<PDFTextLocation>(context => context.PDFTextLocations);
            repository.CreateCache<PDFGraphicLocation>(context => context.PDFGraphicLocations);
            repository.CreateCache<CameraLocation>(context => context.CameraLocations);
            repository.CreateCache<MultimediaLocation>(context => context.MultimediaLocations);
            repository.CreateCache<SurveyLocation>(context => context.SurveyLocations);
            repository.CreateCache<PackedTerm>(context => context.PackedTerms);
            repository.CreateCache<TranscriptExtension>(context => context.TranscriptExtensions);
            repository.CreateCache<SynchroPoint>(context => context.SynchroPoints);
            repository.CreateCache<ColorDefinition>(context => context.ColorDefinitions);
            repository.CreateCache<WordList>(context => context.WordLists);
            repository.CreateCache<Word>(context => context.Words);
            repository.CreateCache<Folder>(context => context.Folders);
        }

        /// <summary>
        /// EF6 runs this once per context type and caches the built model, so every instance shares
        /// the result. A change here also changes the mapping views, which must match what the file
        /// cache set up in Startup holds.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Keeps ProjectLibrary out of the model, so EF does not try to map it as a table if it
            // is reachable from a mapped type by convention.
            modelBuilder.Ignore<ProjectLibrary>();


            // Complex types get no key and no table of their own; their properties are stored as
            // columns on the table of each entity that holds one.
            modelBuilder.ComplexType<Point>();
            modelBuilder.ComplexType<Rectangle>();
            modelBuilder.ComplexType<RectangleF>();
            modelBuilder.ComplexType<SanityCheckInfo>();

            // Several configurations here, such as SourceMap, GroupMap, LocationMap and the
            // LocationTable maps, have no DbSet above; adding a configuration is enough for EF to
            // include its type in the model.
            modelBuilder.Configurations.Add(new EntityMap());
            modelBuilder.Configurations.Add(new ChangeLogEntryMap());
            modelBuilder.Configurations.Add(new ChangeLogMap());
            modelBuilder.Configurations.Add(new CommentMap());
            modelBuilder.Configurations.Add(new ContentMap());
            modelBuilder.Configurations.Add(new DocumentGroupMap());
            modelBuilder.Configurations.Add(new SourceMap());
            modelBuilder.Configurations.Add(new DocumentMap());
            modelBuilder.Configurations.Add(new LayerMap());
            modelBuilder.Configurations.Add(new MediumMap());
            modelBuilder.Configurations.Add(new MediaContentHandleMap());
            modelBuilder.Configurations.Add(new MediaContentChildMap());
            modelBuilder.Configurations.Add(new MediaSourceMap());
            modelBuilder.Configurations.Add(new MediaLinkMap());
            modelBuilder.Configurations.Add(new MemoMap());
            modelBuilder.Configurations.Add(new MemoTypeMap());
            modelBuilder.Configurations.Add(new ProjectMap());
            modelBuilder.Configurations.Add(new QuotationMap());
            modelBuilder.Configurations.Add(new RelationTypeMap());
            modelBuilder.Configurations.Add(new RelationTypeGroupMap());
            modelBuilder.Configurations.Add(new RelationTypeGroupRelationTypeMap());
            modelBuilder.Configurations.Add(new GroupMap());
            modelBuilder.Configurations.Add(new TagGroupMap());
            modelBuilder.Configurations.Add(new TagMap());
            modelBuilder.Configurations.Add(new TagGroupTagMap());
            modelBuilder.Configurations.Add(new DocumentGroupDocumentMap());
            modelBuilder.Configurations.Add(new MemoGroupMap());
            modelBuilder.Configurations.Add(new MemoGroupMemoMap());
            modelBuilder.Configurations.Add(new UserMap());
            modelBuilder.Configurations.Add(new LinkMap());
            modelBuilder.Configurations.Add(new NetwokViewMap());
            modelBuilder.Configurations.Add(new NetworkViewNodeMap());
            modelBuilder.Configurations.Add(new NetworkViewGroupMap());
            modelBuilder.Configurations.Add(new NetworkViewGroupNetworkViewMap());
            modelBuilder.Configurations.Add(new LocationMap());
            modelBuilder.Configurations.Add(new PDFLocationMap());
            modelBuilder.Configurations.Add(new GraphicLocationMap());
            modelBuilder.Configurations.Add(new PDFTextLocationMap());
            modelBuilder.Configurations.Add(new PDFGraphicLocationMap());
            modelBuilder.Configurations.Add(new CameraLocationMap());
            modelBuilder.Configurations.Add(new MultimediaLocationMap());
            modelBuilder.Configurations.Add(new TextLocation.TextLocationMap());
            modelBuilder.Configurations.Add(new SurveyLocationMap());
            modelBuilder.Configurations.Add(new PackedTermMap());
            modelBuilder.Configurations.Add(new TranscriptExtensionMap());
            modelBuilder.Configurations.Add(new SynchroPointMap());
            modelBuilder.Configurations.Add(new ColorDefinitionMap());
            modelBuilder.Configurations.Add(new StopAndGoWordListMap());
            modelBuilder.Configurations.Add(new StopAndGoWordMap());
            modelBuilder.Configurations.Add(new FolderMap());
            modelBuilder.Configurations.Add(new LocationTableMap());
            modelBuilder.Configurations.Add(new LocationTableRowMap());
            modelBuilder.Configurations.Add(new LocationTableDocumentMap());
        }

        /// <summary>
        /// The lock is reentrant on one thread, so a nested SynchronizedDo call from inside action
        /// does not deadlock, and it is released if action throws. Only the synchronous part of
        /// action is covered: a Task returned as TResult keeps running after the lock is gone.
        /// </summary>
        public TResult SynchronizedDo<TResult>(Func<TResult> action)
        {
            Contract.RequiresNotNull(action, "action");
            lock (SyncLock)
            {
                return action.Invoke();
            }
        }

        /// <summary>
        /// Same locking rules as the generic overload, for work that returns no result.
        /// </summary>
        public void SynchronizedDo(Action action)
        {
            Contract.RequiresNotNull(action, "action");
            lock (SyncLock)
                action.Invoke();
        }

        /// <summary>
        /// The counter goes up before the base call, so it counts save requests, including ones
        /// that throw or find nothing to write.
        /// </summary>
        public override int SaveChanges()
        {
            ContextSaved.Increment();
            return base.SaveChanges();
        }

        /// <summary>
        /// Counted the same way as SaveChanges; the increment happens when the task is created, not
        /// when it completes.
        /// </summary>
        public override Task<int> SaveChangesAsync()
        {
            ContextSaved.Increment();
            return base.SaveChangesAsync();
        }

        /// <summary>
        /// Same counting as the other overloads; a cancelled save has still been counted.
        /// </summary>
        public override Task<int> SaveChangesAsync(System.Threading.CancellationToken cancellationToken)
        {
            ContextSaved.Increment();
            return base.SaveChangesAsync(cancellationToken);
        }

        /// <summary>
        /// When the application data folder is missing, nothing is registered and EF builds the
        /// mapping views in memory as usual.
        /// </summary>
        internal static void Startup()
        {
            var folder = FolderManager.Current.SpecialFolderATLASAppData(false);

            if (Directory.Exists(folder))
            {
                // The view cache file lives directly in that application data folder, under one
                // fixed name.
                folder = Path.Combine(folder, "ProjectLibrary.1.efv".NlsNeutral());
                // The context serves only as a handle to the model's mapping and is disposed right
                // away; creating it still increments ContextCreated like any other instance.
                using (var context = new ProjectLibraryContext())
                {
                    context.SetViewCacheFactory(new FileViewCacheFactory(folder));
                }
            }
        }
    }
}
