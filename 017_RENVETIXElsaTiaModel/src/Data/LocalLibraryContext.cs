/*
 * Entity Framework context for the local library database, with tables for project records,
 * application and project settings, work copies, their contents and local content handles.
 * OnModelCreating registers one mapping configuration per entity type. Both constructors and all
 * three save overrides bump static performance counters, so every context built and every save
 * attempted is counted. Startup runs only when the app-data folder exists, and then registers a
 * file-backed cache for the pre-generated mapping views so later contexts can reuse them.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.IO;
using System.Threading.Tasks;
using InteractivePreGeneratedViews;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.Model.Data;
public class LocalLibraryContext : DbContext
{
    public LocalLibraryContext(string connectionString) : base(connectionString)
    {
        ContextCreated.Increment();
    }

    public LocalLibraryContext()
    {
        ContextCreated.Increment();
    }

    public DbSet<ProjectInfo> ProjectInfos { get; set; }
    public DbSet<ApplicationSettingValue> ApplicationSettingValues { get; set; }
    public DbSet<ProjectSettingValue> ProjectSettingValues { get; set; }
    public DbSet<WorkCopyInfo> WorkCopyInfos { get; set; }
    public DbSet<WorkCopyContent> WorkCopyContents { get; set; }
    public DbSet<LocalContentHandle> LocalContentHandles { get; set; }
    
    /// <summary>
    /// Incremented by both constructors, so the throwaway context built in Startup is counted too.
    /// </summary>
    private static readonly PerfCounter ContextCreated = PerfCounter.Register("# of new Local Library Contexts".NlsNeutral(),
        "Counts the number of times a new LocalLibraryContext was created".NlsNeutral());

    private static readonly PerfCounter ContextSaved = PerfCounter.Register("# of Local Library Contexts Save Changes".NlsNeutral(),
        "Counts the number of times a LocalLibraryContext was saved".NlsNeutral());

    static LocalLibraryContext()
    {
        // Passing null turns off EF's database initializer, so no context creates or alters the
        // schema; the database must already exist with matching tables.
        Database.SetInitializer<LocalLibraryContext>(null);
    }

    /// <summary>
    /// LocalContentHandleMap is the configuration declared below; the others come from the Mapping
    /// namespace.
    /// </summary>
    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
        // Add in the mappings
        modelBuilder.Configurations.Add(new Mapping.ProjectInfoMap());
        modelBuilder.Configurations.Add(new Mapping.ProjectSettingMap());
        modelBuilder.Configurations.Add(new Mapping.ApplicationSettingMap());
        modelBuilder.Configurations.Add(new Mapping.WorkCopyInfoMap());
        modelBuilder.Configurations.Add(new Mapping.WorkCopyContentMap());
        modelBuilder.Configurations.Add(new LocalContentHandleMap());
    }

    public override int SaveChanges()
    {
        // Counted before the base call, so a save that throws is still counted.
        ContextSaved.Increment();
        return base.SaveChanges();
    }

    public override Task<int> SaveChangesAsync()
    {
        ContextSaved.Increment();
        return base.SaveChangesAsync();
    }

    public override Task<int> SaveChangesAsync(System.Threading.CancellationToken cancellationToken)
    {
        ContextSaved.Increment();
        return base.SaveChangesAsync(cancellationToken);
    }

    internal static void Startup()
    {
        var localLibraryCacheDir = FolderManager.Current.SpecialFolderATLASAppData(false);

        // Without the folder no view cache factory is registered, and EF generates its mapping
        // views at run time.
        if (!Directory.Exists(localLibraryCacheDir)) return;

        var localLibraryCachePath = Path.Combine(localLibraryCacheDir, "LocalLibrary.1.efv".NlsNeutral());
        // The context exists only to register the factory and is disposed right after.
        using (var localLibraryContext = new LocalLibraryContext())
        {
            localLibraryContext.SetViewCacheFactory(new FileViewCacheFactory(localLibraryCachePath));
        }
    }
}

internal class LocalContentHandleMap : EntityTypeConfiguration<LocalContentHandle>
{
    public LocalContentHandleMap()
    {
        ToTable("LocalContentHandles".NlsNeutral());
        // Id is the primary key of the LocalContentHandles table.
        HasKey(c => c.Id);
    }
}
