/*
 * Holds the single application-wide UI session layered on the base session, tying together the UI
 * plugins, the WPF Application and its Dispatcher, two dispatcher timers and a background task
 * manager. The constructor registers the instance as Current, so a second construction throws. It
 * also switches WPF to explicit shutdown, so closing windows alone does not end the application;
 * OnDisposed calls Shutdown. Application modules and preferences are built on first read and
 * published with a compare-exchange. Project UI sessions report their lifecycle here, and each
 * stage is relayed as an event. When the last project closes, the session either disposes itself
 * or reopens the welcome window; disposal can relaunch the executable when RestartApplication
 * asked for it.
 */
namespace RENVETIX.ElsaTia.UI
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Reflection;
	using System.Windows;
	using System.Windows.Threading;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Common.Diagnostics;
	using RENVETIX.ElsaTia.Native;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Model.Core.Licensing;
	using RENVETIX.ElsaTia.Model.Data;
	using RENVETIX.ElsaTia.Model.Settings;
	using RENVETIX.ElsaTia.UI.Preferences;
	using RENVETIX.ElsaTia.UI.Services;

	public abstract class ApplicationUiSession : ApplicationSession
    {
		/// <summary>
		/// Fixed at construction; used to build application modules and to tell each plugin about
		/// new project UI sessions.
		/// </summary>
		private readonly List<IUiPlugin> _UiPlugins = new();

        protected readonly List<ProjectUiSession> _ProjectUiSessions = new();

		/// <summary>
		/// Null until ApplicationModules is first read, then set once by compare-exchange.
		/// </summary>
		private volatile List<IApplicationModule> _ApplicationModules;

		private readonly DispatcherTimer BackgroundUpdateTimer;

		private bool _IsOpeningProject;

		private readonly DispatcherTimer GarbageCollectionTimer;

		/// <summary>
		/// Forced collections still to run; EnqueueGarbageCollection resets it to 3.
		/// </summary>
		private int GarbageCollectionCounter;

		public static readonly ApplicationSetting<bool> ReopenWelcomeWindowAfterLastSetting =
			new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid(("{D08664FB-ABBC-43E7-9AF6-C2CA098AAE14}").NlsNeutral()), true));

		public static readonly ApplicationSetting<string> CurrentDocumentsPathSetting =
			new ApplicationSetting<string>(new StringSettingDefinition(new Guid(("{2F51B60C-37C9-460F-8236-3CDF78755E50}").NlsNeutral())));

		public static readonly ApplicationSetting<string> CurrentTextAnalysisPathSetting =
			new ApplicationSetting<string>(new StringSettingDefinition(new Guid(("{45C64007-8C7F-4177-8ACA-585FAF721B50}").NlsNeutral())));

		/// <summary>
		/// Set by RestartApplication and read in OnDisposed to decide whether to relaunch.
		/// </summary>
		private bool RestartRequested;

		private int _ClipboardSequenceNumber;

		private readonly BackgroundTaskManager BackgroundTaskManager;

		public abstract ProjectUiSession OpenProject(ProjectInfo info, IUiService uiService);

		public abstract ProjectUiSession OpenProject(ProjectLibrary library, IUiService uiService);

		public abstract void OpenProjectAsync(ProjectInfo info, IUiService uiService, bool ensureVisible);

		public abstract void OpenProjectAsync(Guid libraryId, IUiService uiService, bool ensureVisible);

		public abstract Task<ProjectDownloadResult> DownloadProjectAsync(ProjectInfo info, bool isCloudOnly, IUiService uiService);

		public static ApplicationUiSession Current { get; private set; }

		/// <summary>
		/// Dispose clears Current only while it still points at the disposing instance, so a later
		/// session can register again.
		/// </summary>
		private static void SetCurrent(ApplicationUiSession session)
		{
			if (Current != null)
			{
				throw new InvalidOperationException(($"An {nameof(ApplicationUiSession)} was already created. Only one application UI session may exists at the time.").NlsNeutral());
			}

			Current = session;
		}

		public IWelcomeWindow WelcomeWindow { get; protected set; }

		public Dispatcher Dispatcher { get; }

		public Application Application { get; }

		public IEnumerable<IUiPlugin> UiPlugins => this._UiPlugins.AsReadOnly();

		public IEnumerable<ProjectUiSession> ProjectUiSessions => this._ProjectUiSessions.AsReadOnly();

		public IReadOnlyList<IApplicationModule> ApplicationModules
		{
			get
			{
				var modules = this._ApplicationModules;
				// Racing first readers each build and initialize their own list, but only the
				// first compare-exchange is stored and every reader returns that stored list.
				if (modules == null)
				{
					var temp = new List<IApplicationModule>();
					foreach (var plugin in this._UiPlugins)
					{
						IApplicationModule module = plugin.InstantiateApplicationModule(this);

						if (module != null)
						{
							temp.Add(module);
						}
					}

					// All modules are instantiated before any is initialized, so Initialize runs
					// in plugin order once the full list exists; plugins returning null add
					// nothing.
					foreach (IApplicationModule module in temp)
					{
						module.Initialize(this);
					}

					_ = Interlocked.CompareExchange(ref this._ApplicationModules, temp, null);
					modules = this._ApplicationModules;
				}

				return modules;
			}
		}

		protected ApplicationUiSession(string baseDirectoryPath, ILicenseService licenseService, ILicenseInformation license, IEnumerable<IBusinessPlugin> businessPlugins, IEnumerable<IUiPlugin> uiPlugins, IWelcomeWindow welcomeWindow, Application application) : base(baseDirectoryPath, licenseService, license, businessPlugins)
		{
			Contract.RequiresNotNull(uiPlugins, nameof(uiPlugins));
			Contract.RequiresNotNull(welcomeWindow, nameof(welcomeWindow));
			Contract.RequiresNotNull(application, nameof(application));

			this._UiPlugins.AddRange(uiPlugins);

			this.WelcomeWindow = welcomeWindow;
			this.Application = application;
			this.Dispatcher = application.Dispatcher;

			this.BackgroundTaskManager = new BackgroundTaskManager(this.Dispatcher);

			// Taken up front so ClipboardSequenceNumber has a value before the first
			// ClipboardUpdated.
			this.ClipboardSequenceNumber = NativeApi.GetClipboardSequenceNumber();

			// Throws if a session already exists, after plugins and the background task manager
			// have been set up on this instance.
			SetCurrent(this);

			ServiceRegistrations.RegisterServices(this);

			application.ShutdownMode = ShutdownMode.OnExplicitShutdown;

			// Not started here; EnqueueGarbageCollection starts it.
			this.GarbageCollectionTimer = new DispatcherTimer(DispatcherPriority.Background, this.Dispatcher)
			{
				Interval = new TimeSpan(0, 0, 3),
			};
			this.GarbageCollectionTimer.Tick += this.OnGarbageCollectionTimer;

			// Started at once, this timer raises BackgroundUpdate once a minute on the dispatcher
			// thread. The handler added below forwards each tick to the license, if there is one.
			this.BackgroundUpdateTimer = new DispatcherTimer(DispatcherPriority.Background, this.Dispatcher)
			{
				Interval = new TimeSpan(0, minutes: 1, 0),
			};
			this.BackgroundUpdateTimer.Tick += this.OnBackgroundUpdateTimer;
			this.BackgroundUpdateTimer.Start();

			this.BackgroundUpdate += (_, __) =>
			{
				this.License?.OnTimerTicked();
			};
		}

		protected internal override void SetProperties(LocalLibrary localLibrary, IDictionary<Guid, ApplicationSettingValue> settings)
		{
			base.SetProperties(localLibrary, settings);
			// Applied after the base properties, so by default closing the last project reopens
			// the welcome window rather than disposing the session.
			this.DisposeAfterClosingLastProject = false;
		}

		public event EventHandler BackgroundUpdate;

		private void OnBackgroundUpdateTimer(object sender, EventArgs e)
		{
			this.BackgroundUpdate?.Invoke(this, EventArgs.Empty);
		}

		internal protected void InitializeProjectUiSession(ProjectUiSession session, ProjectSessionStartupParameters startupParameters = default)
		{
			Contract.RequiresNotNull(session, nameof(session));

			// Each plugin is notified inside InitializePlugin together with the startup
			// parameters.
			foreach (var plugin in session.ApplicationUiSession._UiPlugins)
			{
				this.InitializePlugin(startupParameters, plugin, () =>
				{
					plugin.ProjectUiSessionCreated(session);
				});
			}
		}

		internal void OnProjectUiSessionDisposedFinal(ProjectUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));
			this._ProjectUiSessions.Remove(session); // The session should already have been removed. This is just a final cleanup to make sure.
			// Schedules three collections three seconds apart; another call during the run
			// restarts the count at 3.
			this.EnqueueGarbageCollection();
		}

		public bool IsOpeningProject
		{
			get => this._IsOpeningProject;
			set
			{
				bool notify = this._IsOpeningProject != value;
				this._IsOpeningProject = value;
				if (notify)
				{
					this.OnPropertyChanged(nameof(this.IsOpeningProject));
				}
			}
		}

		/// <summary>
		/// The previous flag is restored rather than false, so nested calls keep IsOpeningProject
		/// true until the outermost action ends, even when an inner action throws. Example: the
		/// outer call sees false and sets true, the inner call sees true and restores true, and the
		/// outer call restores false.
		/// </summary>
		protected TResult OnOpeningProject<TResult>(Func<TResult> action)
		{
			Contract.RequiresNotNull(action, nameof(action));

			var wasOpeningProject = this.IsOpeningProject;
			try
			{
				this.IsOpeningProject = true;
				return action();
			}
			finally
			{
				this.IsOpeningProject = wasOpeningProject;
			}
		}

		/// <summary>
		/// If a welcome window is still open, nothing more happens. Otherwise
		/// DisposeAfterClosingLastProject decides between disposing the session and reopening the
		/// welcome window. Reopening runs on the dispatcher thread, synchronously through Invoke
		/// when called from another thread.
		/// </summary>
		protected sealed override void LastProjectSessionDisposed()
		{
			base.LastProjectSessionDisposed();

			if (this.DisposeAfterClosingLastProject)
			{
				if (this.WelcomeWindow == null)
				{
					this.Dispose();
				}
			}
			else
			{
				if (this.WelcomeWindow == null)
				{
					if (this.Dispatcher.CheckAccess())
					{
						this.ReopenWelcomeWindow();
					}
					else
					{
						this.Dispatcher.Invoke(this.ReopenWelcomeWindow);
					}
				}
			}
		}

		protected virtual void ReopenWelcomeWindow()
		{
			// Only touches preferences that already exist, handing them the welcome window's UI
			// service when there is one.
			if (this._Preferences != null)
			{
				var uiService = this.WelcomeWindow?.UiService;
				if (uiService != null)
				{
					this._Preferences.UiService = uiService;
				}
			}
		}

		public bool DisposeAfterClosingLastProject { get; set; }

		private void EnqueueGarbageCollection()
		{
			// Example: with the counter at 3, ticks at about 3, 6 and 9 seconds each call
			// GC.Collect; after the third tick the counter reaches 0 and the timer stops.
			this.GarbageCollectionCounter = 3;
			this.GarbageCollectionTimer.Start();
		}

		private void OnGarbageCollectionTimer(object sender, EventArgs e)
		{
			GC.Collect();
			this.GarbageCollectionCounter--;

			if (this.GarbageCollectionCounter <= 0)
			{
				this.GarbageCollectionCounter = 0;
				this.GarbageCollectionTimer.Stop();
			}
		}

		public override bool Close()
		{
			// The welcome window is closed before the base close runs, even if the base close then
			// returns false.
			if (this.WelcomeWindow != null)
			{
				this.WelcomeWindow.Close();
			}

			return base.Close();
		}

		/// <summary>
		/// The welcome window is closed and the project UI session list emptied before base
		/// disposal; Current is cleared last, and only if it is this instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.WelcomeWindow != null)
			{
				this.WelcomeWindow.Close();
			}

			this.WelcomeWindow = null;

			this._ProjectUiSessions.Clear();

			base.Dispose(disposing);

			if (ReferenceEquals(Current, this))
			{
				Current = null;
			}
		}

		protected override void OnDisposed()
		{
			base.OnDisposed();

			this.Application.Shutdown(); // This makes sure the main UI is closed and the application can shut down gracefully.
			// True only when RestartApplication set the flag and its Close was not refused.
			if (this.RestartRequested)
			{
				RestartApplicationWorker();
			}
		}

		/// <summary>
		/// The flag is set before Close so that a disposal reached through Close sees it; a refused
		/// Close resets it and returns false.
		/// </summary>
		public bool RestartApplication()
		{
			this.RestartRequested = true;
			if (!this.Close())
			{
				this.RestartRequested = false;
				return false;
			}

			return true;
		}

		public static void RestartApplicationWorker()
		{
			string applicationFilePath;
			// Without an entry assembly, the path comes from the native module file name of the
			// current process. Otherwise it comes from the entry assembly location. In both cases
			// the extension is then forced to exe.
			var entryAssembly = Assembly.GetEntryAssembly();
			if (entryAssembly == null)
			{
				applicationFilePath = NativeApi.GetModuleFileName(IntPtr.Zero);
				applicationFilePath = Path.GetFullPath(applicationFilePath);
			}
			else
			{
				var uri = new Uri(entryAssembly.Location);
				if (uri.IsFile)
				{
					// LocalPath leaves out any fragment, so the unescaped fragment is appended to
					// keep a '#' that belongs to the path.
					applicationFilePath = uri.LocalPath + Uri.UnescapeDataString(uri.Fragment);
				}
				else
				{
					applicationFilePath = uri.ToString();
				}
			}

			applicationFilePath = Path.ChangeExtension(applicationFilePath, ("exe").NlsNeutral());

			string[] args = Environment.GetCommandLineArgs();
			if (args == null)
			{
				args = Array.Empty<string>();
			}
			else
			{
				args = args.ExceptNulls().Select(arg => arg.Trim()).ToArray(); // Trim white spaces and remove unnecessary entries.
				try
				{
					// Example: started with -restart 2 seconds ago, the method returns without
					// relaunching; started 10 seconds ago, it relaunches. Any exception while
					// reading the start time also ends without relaunching.
					if (args.Any(arg => arg.Equals("-restart")))
					{
						var processStartTime = System.Diagnostics.Process.GetCurrentProcess().StartTime;
						var difference = DateTime.Now - processStartTime;
						if (difference.TotalSeconds < 4)
						{
							return; // We are already being restarted (can happen if Avast! kills the app because it's infected by malicious code).
						}
					}
				}
				catch (Exception)
				{
					return; // Obviously something went wrong.
				}

				// The first entry of GetCommandLineArgs is the program path, which is passed
				// separately. Existing -restart entries are dropped so exactly one is appended
				// below.
				args = args.Skip(1).Where(arg => arg != "-restart").ToArray(); // Skip first argument because it's obsolete.
			}

			// Arguments containing whitespace are quoted with inner quotes doubled, e.g. my "x"
			// file becomes "my ""x"" file"; other arguments pass unchanged even if they contain
			// quotes.
			args = args.Select(arg =>
			{
				if (arg.Any(ch => char.IsWhiteSpace(ch)))
				{
					return ("\"" + arg.Replace(("\"").NlsNeutral(), ("\"\"").NlsNeutral()) + "\"").NlsNeutral();
				}

				return arg;
			}).ToArray();

			var additionalArguments = string.Join((" ").NlsNeutral(), args) + " -restart";
			StartExternalApplication.OpenApplication(applicationFilePath, additionalArguments);
		}

		/// <summary>
		/// Cancelling is allowed by default only while the dispatcher has not begun or finished
		/// shutting down.
		/// </summary>
		protected internal override bool CanCancelDefault => !this.Dispatcher.HasShutdownStarted && !this.Dispatcher.HasShutdownFinished;

		protected internal void OnProjectUiSessionCreated(ProjectUiSession session, ProjectSessionStartupParameters startupParameters = default)
		{
			Contract.RequiresNotNull(session, nameof(session));

			((IStartupTimer)startupParameters.StartupTimer)?.Enter(nameof(ApplicationUiSession), nameof(this.OnProjectUiSessionCreated));
			this.ProjectUiSessionCreated?.Invoke(this, new ProjectUiSessionEventArgs(session));
		}

		internal bool OnProjectUiSessionPrepareClosing(ProjectUiSession session, bool canCancel, bool canceled)
		{
			Contract.RequiresNotNull(session, nameof(session));

			// With no subscribers, the incoming canceled state decides alone. Otherwise it is
			// copied into the args only when canCancel is true, handlers may change Cancel, and
			// the method returns its inverse.
			var handler = this.ProjectUiSessionPrepareClosing;
			if (handler == null)
			{
				return !canceled;
			}

			var args = new CloseProjectUiSessionEventArgs(session, canCancel);
			if (canCancel)
			{
				args.Cancel = canceled;
			}

			handler(this, args);
			return !args.Cancel;
		}

		internal bool OnProjectUiSessionClosing(ProjectUiSession session, bool canCancel, bool canceled)
		{
			Contract.RequiresNotNull(session, nameof(session));

			// Same rules as the prepare-closing stage, raised for the closing stage.
			var handler = this.ProjectUiSessionClosing;
			if (handler == null)
			{
				return !canceled;
			}

			var args = new CloseProjectUiSessionEventArgs(session, canCancel);
			if (canCancel)
			{
				args.Cancel = canceled;
			}

			handler(this, args);
			return !args.Cancel;
		}

		internal void OnProjectUiSessionClosed(ProjectUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			var handler = this.ProjectUiSessionClosed;
			handler?.Invoke(this, new ProjectUiSessionEventArgs(session));
		}

		internal void OnProjectUiSessionDisposed(ProjectUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));
			this.ProjectUiSessionDisposed?.Invoke(this, new ProjectUiSessionEventArgs(session));
		}

		public event EventHandler<ProjectUiSessionEventArgs> ProjectUiSessionCreated;

		public event EventHandler<CloseProjectUiSessionEventArgs> ProjectUiSessionPrepareClosing;

		public event EventHandler<CloseProjectUiSessionEventArgs> ProjectUiSessionClosing;

		public event EventHandler<ProjectUiSessionEventArgs> ProjectUiSessionClosed;

		public event EventHandler<ProjectUiSessionEventArgs> ProjectUiSessionDisposed;

		public event EventHandler ClipboardUpdated;

		protected void OnClipboardUpdated()
		{
			// The number is refreshed before raising, so handlers read the new value;
			// PropertyChanged fires only when it actually changed.
			this.ClipboardSequenceNumber = NativeApi.GetClipboardSequenceNumber();
			this.ClipboardUpdated?.Invoke(this, EventArgs.Empty);
		}

		public int ClipboardSequenceNumber
		{
			get => this._ClipboardSequenceNumber;
			private set
			{
				bool notify = this._ClipboardSequenceNumber != value;
				this._ClipboardSequenceNumber = value;
				if (notify)
				{
					this.OnPropertyChanged(nameof(this.ClipboardSequenceNumber));
				}
			}
		}

		public TResult ExecuteWorkSynchronously<TResult>(UiString undoTitle, Func<WorkUnit, TResult> action)
		{
			Contract.RequiresNotNull(action, nameof(action));
			// Same as the overload below with an empty telemetry key.
			return WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(this, undoTitle, string.Empty), action);
		}

		public TResult ExecuteWorkSynchronously<TResult>(string telemetryKey, UiString undoTitle, Func<WorkUnit, TResult> action)
		{
			Contract.RequiresNotNull(action, nameof(action));
			return WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(this, undoTitle, telemetryKey), action);
		}

		public void EnqueueBackgroundTask(BackgroundTask task, bool cancelExisting = false, DispatcherPriority priority = DispatcherPriority.Background)
		{
			Contract.RequiresNotNull(task, nameof(task));
			// cancelExisting and priority go unchanged to the manager, which was built on this
			// session's dispatcher.
			this.BackgroundTaskManager.EnqueueTask(task, cancelExisting, priority);
		}

		private volatile ApplicationPreferences _Preferences;

		public ApplicationPreferences Preferences
		{
			get
			{
				if (this._Preferences != null)
				{
					return this._Preferences;
				}

				// The first read takes the welcome window's UI service, so a welcome window must
				// exist then. Concurrent first reads may each call the service, but only the first
				// result is kept.
				var newPreferences = GetApplicationPreferencesService.Execute(this, this.WelcomeWindow.UiService);
				_ = Interlocked.CompareExchange(ref this._Preferences, newPreferences, null);
				return this._Preferences;
			}
		}

		public void DisableWindows()
		{
			// Both methods do nothing when there is no welcome window or it has no UI service.
			this.WelcomeWindow?.UiService?.Disable();
		}
		public void EnableWindows()
		{
			this.WelcomeWindow?.UiService?.Enable();
		}
	}
}
