using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Security;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The program's start after its licence check has succeeded (StartupAction.InternalExecute): the
/// application session with the business plugins that the start lists, a new local library in a
/// temporary folder, the plugins told about the session. The licence check itself runs in
/// <see cref="LicenceTests"/>; no lease is made here, so the session holds no licence.
/// </summary>
public sealed class CoreStart : IDisposable
{
	/// <summary>The business plugins of StartupUiAction.GetBusinessPluginTypes that are built and run here.</summary>
	private static readonly Type[] BusinessPluginTypes =
	{
		typeof(BusinessFramework.Graphics.Plugin),
		typeof(BusinessFramework.PDF.Plugin),
		typeof(BusinessFramework.Text.Plugin),
		typeof(BusinessFramework.Analysis.Plugin),
		typeof(Model.BusinessModel.Plugin),
	};

	/// <summary>The user folders point into a temporary folder before any part reads them.</summary>
	[ModuleInitializer]
	internal static void UseTemporaryUserFolders()
	{
		var home = Path.Combine(Path.GetTempPath(), "elsatia-tests-" + Environment.ProcessId);
		Directory.CreateDirectory(home);
		Environment.SetEnvironmentVariable("HOME", home);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
	}

	static CoreStart()
	{
		// The start's own EF configuration (Program.DbConfig: SQLite under both provider names), as Program.Main sets it.
		DbConfiguration.SetConfiguration((DbConfiguration)Activator.CreateInstance(typeof(Program).GetNestedType("DbConfig", BindingFlags.NonPublic), true));
	}

	private static readonly Lazy<bool> Started = new(() =>
	{
		// Common's initializer stops at its unit-test guard (UnitTestDetector) in a test run, before its steps: the
		// event bus that it registers outside a test run, which telemetry's initializer subscribes to, is registered here.
		var eventBus = new Common.Events.EventBus();
		Common.Services.ServiceRegistry.Global.RegisterSingletonService<Common.Interfaces.IEventPublisher>(eventBus);
		Common.Services.ServiceRegistry.Global.RegisterSingletonService<Common.Interfaces.IEventSubscriber>(eventBus);
		// The setting that turns telemetry's local log trace on (no Application Insights key is configured here).
		Environment.SetEnvironmentVariable("RENVETIX_LOG_TRACE_ENABLED_PARAMETER", "true");
		// Then, as Program.StartupApplication, the initializers that the program's assembly names (one a part).
		Common.AssemblyInitializerAttribute.Activate();
		return true;
	});

	/// <summary>Starts as the program does, once a process: after the EF configuration (the static constructor), the parts' initializers.</summary>
	public static void StartAsProgram() => _ = Started.Value;

	public string Folder { get; } = Path.Combine(Path.GetTempPath(), "elsatia-tests-" + Guid.NewGuid().ToString("N"));

	public ApplicationSession App { get; }

	public CoreStart()
	{
		StartAsProgram();
		// The temporary folder's write check goes through kernel32, which doesn't load here: the folder is taken unchecked.
		FolderManager.Current.SpecialFolderUserTemp(skipChecks: true);
		// StartupAction.UdpadeLibraryProperties: the libraries folder exists before the library is made.
		var basePath = Path.Combine(Folder, LocalLibraryNamingRule.DefaultBaseDirectory);
		Directory.CreateDirectory(basePath);
		// StartupAction's static constructor registers the model's services for both sessions, once a process; the
		// application session's part maps the licensed user, which needs the licence: it is taken out again.
		RuntimeHelpers.RunClassConstructor(typeof(StartupAction).TypeHandle);
		var appRegistrations = (System.Collections.Concurrent.ConcurrentBag<Action<ApplicationSession>>)typeof(ApplicationSession)
			.GetField("RegisterServicesClients", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		var kept = new System.Collections.Generic.List<Action<ApplicationSession>>();
		while (appRegistrations.TryTake(out var registration))
			if (registration.Method.DeclaringType.Name != "ServiceRegistrations")
				kept.Add(registration);
		kept.ForEach(appRegistrations.Add);
		var plugins = BusinessPluginTypes.Select(t => (IBusinessPlugin)Activator.CreateInstance(t)).ToArray();
		App = new ApplicationSession(basePath, null, null, plugins);
		// CreateLocalLibraryAction and ApplicationSession.SetProperties are internal to the program.
		var createLibrary = (BusinessAction<LocalLibrary, NoExecuteParameters>)Activator.CreateInstance(
			typeof(LocalLibraryAction).Assembly.GetType("RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.CreateLocalLibraryAction"), basePath);
		var library = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(), wu => createLibrary.Execute(wu));
		typeof(ApplicationSession).GetMethod("SetProperties", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(App, new object[] { library, ((Model.Settings.ISettingsDiagnostics)library).GetApplicationSettingValues() });
		foreach (var plugin in App.BusinessPlugins)
			Assert.True(plugin.ApplicationSessionCreated(App));
	}

	/// <summary>Creates a project as the backstage does (without password) and returns its library id.</summary>
	public Guid CreateProject(string name)
	{
		var create = new CreateProjectAction(name, App);
		Assert.True(create.IsValid());
		create.CreateFileStructure();
		var project = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(App), wu => create.Execute(wu));
		new StoreProjectPasswordAction(project.Library, App).Execute(WorkUnit.CreateTransactionless(),
			new StoreProjectPasswordAction.Parameters { PasswordHash = PasswordHelper.GetProjectPasswordHash(project.Id, string.Empty) });
		new ReleaseProjectAction(App, project.Library).Execute(WorkUnit.CreateTransactionless());
		return create.LibraryId;
	}

	/// <summary>Opens the project as the program opens a project from the library.</summary>
	public ProjectSession Open(Guid libraryId)
	{
		var session = new CreateProjectSession(libraryId, App).Execute(WorkUnit.CreateTransactionless());
		session.InitializeUndoRedoManagerForTesting();
		return session;
	}

	/// <summary>Runs one work unit of the project, with an undo entry.</summary>
	public T Work<T>(Func<WorkUnit, T> work, string undoName = "Test") =>
		WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(App, undoName, "Test"), work);

	/// <summary>Saves and closes the project session.</summary>
	public void SaveAndClose(ProjectSession session)
	{
		Assert.True(new SaveProjectLibraryAction(session.CurrentLibrary, App, false).Execute(WorkUnit.CreateTransactionless()));
		session.Dispose();
	}

	public static UndoRedoManager UndoRedo(ProjectSession session) =>
		(UndoRedoManager)typeof(ProjectSession).GetMethod("GetUndoRedoManager", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session, null);

	public void Dispose()
	{
		App.Dispose();
		try { Directory.Delete(Folder, true); } catch (IOException) { }
	}
}

[CollectionDefinition(Name)]
public sealed class CoreCollection : ICollectionFixture<CoreStart>
{
	public const string Name = "Core sessions";
}
