/*
 * Hosts one open project inside a main window: it creates the project UI session when constructed,
 * binds the title, and wires commands, key shortcuts and drag-drop. Ribbons from the project
 * modules are merged into the template ribbon once both the ribbon part and a main window exist.
 * When the active docked item changes, that item's ribbon and status bar are merged in and the
 * previous item's are removed. The owning window reports closing, closed and activation through
 * IMainWindowContent; closing asks listeners and then the session before it saves the window
 * position and disposes the session. After the project opens, load checks run at idle priority,
 * and Opened is raised only if they pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Internals.ProjectIntegrity;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Diagnostics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Framework.Internal;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI.StatusBars;
using Fluent;
using MediaFoundation;
using Ribbon = Fluent.Ribbon;
using StatusBar = RENVETIX.ElsaTia.UI.StatusBars.StatusBar;

namespace RENVETIX.ElsaTia.Internals
{
	internal class ProjectControl : Control, IMainWindow, IWindow, IUiServiceHost, IMainWindowContent, IHelpInitiator, IMouseDragDropDockingManagerProvider, IDropClient, IUiServiceProvider, IItemWithHelp, INotifyPropertyChanged
	{
		#region Variables

		/// <summary>
		/// Concrete session created from the application session; it stays null when no application
		/// session was given. Session refers to the same object until the window has closed, after
		/// which only this field still holds it.
		/// </summary>
		internal readonly ProjectUiSessionImplementation SessionImplementation;

		#region Dependency Properties

		/// <summary>
		/// Bound in the constructor to a multi-binding over the project name and the license state.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(UiString), typeof(ProjectControl), new PropertyMetadata(UiString.Null));

		/// <summary>
		/// Backing field for MainWindow; assigning a different window triggers a ribbon merge.
		/// </summary>
		private MainWindow _MainWindow;
		/// <summary>
		/// UpdateContextualTools sets this to false only while the active item supplies a status
		/// bar of its own.
		/// </summary>
		public static readonly DependencyProperty ShowDefaultStatusBarItemProperty = DependencyProperty.Register("ShowDefaultStatusBarItem", typeof(bool), typeof(ProjectControl), new PropertyMetadata(true));

		#endregion Dependency Properties

		private Backstage RibbonBackstage;
		private StatusBar StatusBar;

		/// <summary>
		/// IsClosing is true while a close is being negotiated, and is reset whenever the close is
		/// vetoed. IsClosed becomes true after the window has closed and stops Close from closing
		/// it a second time.
		/// </summary>
		private bool IsClosing;
		private bool IsClosed;

		/// <summary>
		/// Per-user project setting holding the last window bounds as a dictionary; SavePosition
		/// writes it and RestorePosition reads it.
		/// </summary>
		private static readonly ProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{8FBD35C6-FAA4-4C13-A4B9-8724B31F5B5C}".NlsNeutral())));
		/// <summary>
		/// Application-wide switch, true by default; when it is false, RestorePosition keeps the
		/// default placement.
		/// </summary>
		internal static readonly ApplicationSetting<bool> RememberLastWindowPosition = new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid("{AFE54AD8-E977-4C25-9D32-F48221DACF38}".NlsNeutral()), true));

		private readonly MouseDragDropDockingManager _MouseDragDropDockingManager;

		/// <summary>
		/// Set once a non-null window is attached and never reset. Close uses it to tell a control
		/// that was never shown from one whose window was later removed.
		/// </summary>
		private bool WasMainWindowEverSet;

		#endregion Variables

		#region Construction

		static ProjectControl()
		{
			// Points default-style lookup at this type so that the template supplying the PART_
			// elements is applied.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ProjectControl), new FrameworkPropertyMetadata(typeof(ProjectControl)));
		}

		/// <summary>
		/// Returns null when the startup work was canceled while the control was being built. In
		/// that case the library's change flag is reset and the new session is disposed, so the
		/// caller receives no control and no live session.
		/// </summary>
		internal static ProjectControl CreateProjectControl(ApplicationUiSessionImplementation appSession, ProjectLibrary projectLibrary, User user, ProjectSessionStartupParameters startupParameters)
		{
			ProjectControl pc = new ProjectControl(appSession, projectLibrary, user, startupParameters);
			if (startupParameters.WorkClient != null && startupParameters.WorkClient.IsCanceled)
			{
				if (pc.SessionImplementation != null)
				{
					pc.SessionImplementation.CurrentLibrary.ResetHadChanges();
					pc.SessionImplementation.Dispose();
				}
				return null;
			}
			return pc;
		}

		private ProjectControl(ApplicationUiSessionImplementation appSession, ProjectLibrary projectLibrary, User user, ProjectSessionStartupParameters startupParameters)
		{
			// A missing timer is replaced by the null timer, so the Enter and Completed calls
			// below need no null checks.
			if (startupParameters.StartupTimer == null)
			{
				startupParameters.StartupTimer = Model.Core.Diagnostics.NullSessionStartupTimer.Default;
			}

			startupParameters.StartupTimer.Enter(nameof(ProjectControl), nameof(ProjectControl));

			AllowDrop = true;

			ZoomService = new ZoomService(nameof(ProjectControl).NlsNeutral());

			// Without an application session, Session, AuxiliaryContent and PrimaryContent all
			// stay null; the check below and the many null-conditional calls in this class allow
			// for that.
			if (appSession != null)
			{
				SessionImplementation = appSession.CreateProjectUiSession(projectLibrary, user, this, startupParameters);

				startupParameters.StartupTimer.Completed(nameof(ProjectControl), nameof(ProjectControl), "CreateProjectUiSession");
				Session = SessionImplementation;

				AuxiliaryContent = new UI.Framework.AuxiliaryContent(Session);
				PrimaryContent = new PrimaryContentImplementation(Session);
			}

			if (PrimaryContent != null)
			{
				PrimaryContent.ActiveDockedItemChanged += PrimaryContent_ActiveDockedItemChanged;
			}

			// Binding all three paths makes the converter recompute the title whenever the project
			// name, the license or its restricted-mode flag changes.
			MultiBinding mbAppNameToProjectName = new MultiBinding { Converter = new ProjectNameToWindowTitleConverter() };

			mbAppNameToProjectName.Bindings.Add(UI.Extensions.CreateBinding<ProjectControl>(this, source => source.Session.Project.Name));
			mbAppNameToProjectName.Bindings.Add(UI.Extensions.CreateBinding<ProjectControl>(this, source => source.Session.ApplicationSession.License));
			mbAppNameToProjectName.Bindings.Add(UI.Extensions.CreateBinding<ProjectControl>(this, source => source.Session.ApplicationSession.License.IsInRestrictedMode));

			SetBinding(TitleProperty, mbAppNameToProjectName);

			_MouseDragDropDockingManager = new MouseDragDropDockingManager(this);

			BindCommands();
			BindKeyShortcuts();
		}
		#endregion Construction

		#region Properties

		public ProjectUiSession Session { get; private set; }
		public AuxiliaryContent AuxiliaryContent { get; }
		public PrimaryContentImplementation PrimaryContent { get; }
		public UiString Title { get => (UiString)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
		/// <summary>
		/// The equality check avoids merging ribbons again and raising PropertyChanged when the
		/// same window is assigned.
		/// </summary>
		public MainWindow MainWindow
		{
			get => _MainWindow;
			set
			{
				if (_MainWindow == value)
				{
					return;
				}
				_MainWindow = value;
				OnMainWindowChanged();
				OnPropertyChanged(nameof(MainWindow));
			}
		}
		public string AppVersion => ApplicationInformation.ProductNameWithVersion;
		public ZoomService ZoomService { get; }
		public bool ShowDefaultStatusBarItem { get => (bool)GetValue(ShowDefaultStatusBarItemProperty); set => SetValue(ShowDefaultStatusBarItemProperty, value); }
		internal Ribbon Ribbon { get; private set; }

		#endregion Properties
		#region Methods

		/// <summary>
		/// Fetches the template parts. The backstage part is subscribed without a null check, so
		/// the template is expected to contain it.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			Ribbon = (Ribbon)GetTemplateChild("PART_Ribbon".NlsNeutral());
			RibbonBackstage = (Backstage)GetTemplateChild("PART_RibbonBackstage".NlsNeutral());

			StatusBar = (StatusBar)GetTemplateChild("PART_StatusBar".NlsNeutral());

			RibbonBackstage.IsOpenChanged += RibbonBackstageIsOpenChanged;

			if (MainWindow != null)
			{
				MainWindow.ShowGrayTitle = false;
			}

			// An earlier merge will have returned early if the template ribbon did not exist yet,
			// so the module ribbons are merged here.
			MergeRibbons();

			// An item that became active before the template existed was parked in ActiveItem by
			// UpdateContextualTools; its contextual tools are applied now and the slot is cleared.
			if (ActiveItem != null)
			{
				UpdateContextualTools(ActiveItem);
				ActiveItem = null;
			}
		}

		private void RibbonBackstageIsOpenChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (RibbonBackstage != null && RibbonBackstage.IsOpen)
			{
				MainWindow.ShowWhiteTitle = true;
			}
			else
			{
				MainWindow.ShowWhiteTitle = false;
			}
		}
		#endregion Methods
		#region IMainWindow Members
		#region IWindow Members

		/// <summary>
		/// Ignored while a close is already in progress. It throws if a window was attached and
		/// later removed, and otherwise closes the window unless it is already closed. The
		/// backstage handler is detached before these checks.
		/// </summary>
		void IWindow.Close()
		{
			if (IsClosing)
			{
				return;
			}
			if (RibbonBackstage != null)
			{
				RibbonBackstage.IsOpenChanged -= RibbonBackstageIsOpenChanged;
			}
			if (MainWindow == null && WasMainWindowEverSet)
			{
				throw new InvalidOperationException("The Project Window has been discarded.".NlsNeutral());
			}
			if (!IsClosed)
			{
				MainWindow?.Close();
			}
		}

		/// <summary>
		/// Kept private and exposed only through IWindow. OnMainWindowClosing raises it with the
		/// window's own CancelEventArgs, so any subscriber can veto the close.
		/// </summary>
		private event CancelEventHandler Closing;
		event CancelEventHandler IWindow.Closing
		{
			add { Closing += value; }
			remove { Closing -= value; }
		}

		private event EventHandler Closed;
		event EventHandler IWindow.Closed
		{
			add { Closed += value; }
			remove { Closed -= value; }
		}

		public event EventHandler Opened;
		private void OnOpened()
		{
			Opened?.Invoke(this, EventArgs.Empty);
		}

		Window IWindow.InternalWindow => MainWindow;
		#endregion IWindow Members

		ProjectUiSession IMainWindow.ProjectUiSession => Session;

		IAuxiliaryContent IMainWindow.AuxiliaryContent => AuxiliaryContent;

		IPrimaryContent IMainWindow.PrimaryContent => PrimaryContent;

		/// <summary>
		/// Matches tabs by Name. It returns true for a match even when no selection happens because
		/// the tab is already selected or the ribbon is minimized. It returns false when there is
		/// no ribbon or no tab matches.
		/// </summary>
		bool IMainWindow.SelectRibbonTabItem(string name)
		{
			if (Ribbon == null)
			{
				return false;
			}
			foreach (RibbonTabItem ribbonItem in Ribbon.Tabs)
			{
				if (ribbonItem.Name == name)
				{
					if (!ribbonItem.IsSelected && !Ribbon.IsMinimized)
					{
						ribbonItem.IsSelected = true;
					}
					return true;
				}
			}
			return false;
		}

		string IMainWindow.SelectedRibbonTabItemName => Ribbon?.SelectedTabItem?.Name;
		#endregion IMainWindow Members

		#region IMainWindowContent Members
		public bool IsActive()
		{
			return Session != null && MainWindow != null;
		}

		public void EnsureVisible()
		{
			if (MainWindow == null)
			{
				return;
			}

			// Restores a minimized window first, because activating it alone would not show it.
			if (MainWindow.WindowState == WindowState.Minimized)
			{
				MainWindow.WindowState = WindowState.Normal;
			}

			MainWindow.Activate();
			UI.Framework.Windows.FloatingWindowExtensions.BringToFront(MainWindow);
			MainWindow.TryToSetFocus();
		}

		ApplicationUiSession IMainWindowContent.ApplicationUiSession => Session.ApplicationUiSession;

		ProjectUiSession IMainWindowContent.ProjectUiSession => Session;

		MainWindow IMainWindowContent.MainWindow
		{
			get { return MainWindow; }
			// Assigning a window also latches WasMainWindowEverSet; assigning null leaves the flag
			// set.
			set
			{
				MainWindow = value;
				if (value != null)
				{
					WasMainWindowEverSet = true;
				}
			}
		}

		public bool IsTitleBarVisible => true;

		void IMainWindowContent.OnMainWindowClosing(object sender, CancelEventArgs e)
		{
			// When the control is not connected to a live presentation source, the method returns
			// without raising Closing or consulting the session, and e.Cancel is left as it was.
			PresentationSource source = PresentationSource.FromVisual(this);
			if (source == null || source.IsDisposed)
			{
				return;
			}

			// Order matters: listeners first, then the session's own prepare step. A veto at
			// either stage resets IsClosing so that a later close attempt runs the whole sequence
			// again.
			IsClosing = true;

			Closing?.Invoke(this, e);

			if (e.Cancel)
			{
				IsClosing = false;
				return;
			}

			e.Cancel = !Session.InternalPrepareClose();
			if (e.Cancel)
			{
				IsClosing = false;
				return;
			}

			// The position is saved before disposal because SavePosition writes through Session.
			SavePosition();

			Session?.Dispose();
		}

		/// <summary>
		/// Clearing Session makes the null-checked members skip their work from now on, and
		/// IsClosed stops Close from acting again.
		/// </summary>
		void IMainWindowContent.OnMainWindowClosed(object sender, EventArgs e)
		{
			Closed?.Invoke(this, e);
			Session = null;

			IsClosing = false;
			IsClosed = true;
		}

		void IMainWindowContent.OnMainWindowActivated(object sender, EventArgs e)
		{
			// Skipped during a close so that no docked item is made active while the project is
			// being torn down.
			if (IsClosing)
			{
				return;
			}

			PrimaryContent?.ActiveDockedItem?.MakeActive();
		}

		void IMainWindowContent.OnClipboardUpdated()
		{
			SessionImplementation?.OnClipboardUpdated();
		}

		/// <summary>
		/// The minimum size is always applied. The saved bounds are applied only when the
		/// application switch is on and a position was saved, and they are fitted to the screen if
		/// needed. MainWindow and Session must both be set.
		/// </summary>
		void IMainWindowContent.RestorePosition()
		{
			MainWindow.MinWidth = 800;
			MainWindow.MinHeight = 500;

			if (Session.ApplicationSession.GetSetting(RememberLastWindowPosition) == false)
			{
				return;
			}

			if (!Session.HasSetting(LastWindowPosition))
			{
				return;
			}

			FloatingPosition floatingPosition = FloatingPosition.FromSavedPosition(Session.GetSetting(LastWindowPosition), fitToScreenIfNecessary: true);
			MainWindow.SetPosition(floatingPosition, manually: false);
		}

		/// <summary>
		/// The active docked item's content is preferred. If there is none and the backstage is
		/// open, the selected backstage page is used; GetActiveRibbonItem returns only
		/// IItemWithHelp or null, so with no such page the request carries null. With the backstage
		/// closed, the request falls back to this control.
		/// </summary>
		void IHelpInitiator.OpenContextHelp()
		{
			Object requestingObject = Session.MainWindow.PrimaryContent.ActiveDockedItem?.Content;

			if (requestingObject == null)
			{
				if (RibbonBackstage != null && RibbonBackstage.IsOpen)
				{

					object backstageRequestingObject = GetActiveRibbonItem();
					if (backstageRequestingObject != null)
					{
						if (backstageRequestingObject is IItemWithHelp)
						{
							requestingObject = backstageRequestingObject;
						}
						else
						{
							requestingObject = this;
						}
					}
				}
				else
				{
					requestingObject = this;
				}
			}
			ContextHelpHelper.RequestHelp(Session.ApplicationUiSession, requestingObject);
		}
		#endregion IMainWindowContent Members
		#region IMouseDragDropDockingManagerProvider Members

		MouseDragDropDockingManager IMouseDragDropDockingManagerProvider.MouseDragDropDockingManager
		{
			get { return _MouseDragDropDockingManager; }
		}
		#endregion IMouseDragDropDockingManagerProvider Members
		#region IUiService Members

		/// <summary>
		/// Throws rather than returning null when there is no window, so callers learn early that
		/// the service is unavailable.
		/// </summary>
		public IUiService UiService
		{
			get
			{
				if (MainWindow == null)
				{
					throw new InvalidOperationException("UiService is only available when the ProjectControl is shown in a window.".NlsNeutral());
				}

				return MainWindow?.UiService;
			}
		}

		public IUiService CreateUiService(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
		{
			return MainWindow?.CreateUiService(applicationSession, projectSession);
		}

		public IUiService CreateUiService()
		{
			return CreateUiService(Session.ApplicationUiSession, Session);
		}

		public void UpdateUiService(IUiService service)
		{
			MainWindow?.UpdateUiService(service);
		}
		#endregion IUiService Members

		#region IItemWithHelp Members

		string IItemWithHelp.GetHelpTopic()
		{
			return HelpIdHelper.ProjectControlId;
		}
		#endregion IItemWithHelp Members
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion INotifyPropertyChanged Members
		#region IDropClient Members
		protected override void OnDragEnter(DragEventArgs e)
		{
			DropHelper.OnDragEnter(this, e);
			base.OnDragEnter(e);
		}
		protected override void OnDragOver(DragEventArgs e)
		{
			DropHelper.OnDragOver(this, e);
			base.OnDragOver(e);
		}
		protected override void OnDragLeave(DragEventArgs e)
		{
			DropHelper.OnDragLeave(this, e);
			base.OnDragLeave(e);
		}
		protected override void OnDrop(DragEventArgs e)
		{
			DropHelper.OnDrop(this, e);
			base.OnDrop(e);
		}

		/// <summary>
		/// QueryDrop passes true to ask for the possible effect without acting, and PerformDrop
		/// passes false to carry out the drop. A null result becomes DragDropEffects.None there.
		/// </summary>
		DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
		{
			return ApplicationDragDropService.Execute(Session, new DragDropService<object>.Parameters(UiService, this, e, true)).Result;
		}
		DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
		{
			return ApplicationDragDropService.Execute(Session, new DragDropService<object>.Parameters(UiService, this, e, false)).Result.GetValueOrDefault();
		}

		object IDropClient.GetValue(DependencyProperty dp)
		{
			return GetValue(dp);
		}

		void IDropClient.SetValue(DependencyProperty dp, object value)
		{
			SetValue(dp, value);
		}
		#endregion IDropClient Members

		#region Loading

		/// <summary>
		/// Merges the module ribbons when a session exists. MergeRibbons still needs a window and
		/// the template ribbon, so the merge may instead happen later from OnApplyTemplate or
		/// OnMainWindowChanged.
		/// </summary>
		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
			LoadApplicationModules();
		}

		private void LoadApplicationModules()
		{
			if (Session == null)
			{
				return;
			}

			MergeRibbons();
		}

		/// <summary>
		/// If the control is already loaded, the checks are queued at once; otherwise they wait for
		/// the first Loaded event. Both paths defer the checks to ApplicationIdle priority, so they
		/// run after pending layout and input work.
		/// </summary>
		internal void OnProjectOpened()
		{
			if (IsLoaded)
			{
				Dispatcher.InvokeAsync(new Action(OnLoaded), DispatcherPriority.ApplicationIdle);
				return;
			}

			Loaded += OnLoaded;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribing keeps the checks to a single run even if Loaded fires again.
			Loaded -= OnLoaded;
			Dispatcher.InvokeAsync(new Action(OnLoaded), DispatcherPriority.ApplicationIdle);
		}

		private void OnLoaded()
		{
			// The session may have closed, or left the Open state, before the idle callback runs;
			// in that case nothing is checked and Opened is not raised.
			if (Session == null || Session.State != SessionState.Open)
			{
				return;
			}

			bool isRecovered = false;
			WorkCopyInfo workCopyInfo = Session.CurrentLibrary.WorkCopyInfo;
			// A recovery work copy is reported to the user, and the flag is passed on to the
			// integrity check.
			if (workCopyInfo != null && workCopyInfo.WorkCopyType == WorkCopyType.Recovery)
			{
				isRecovered = true;
				UiService.Inform(global::RENVETIX.ElsaTia.I18N.UiStrings.ProjectControl__ElsaTia_has_recovered_this_project〳Period〵_〳Newline〵Save_this_version_if.UiString(), UiStrings.ProjectControl__Project_Recovery.UiString());
			}

			// If the integrity check returns false, the session is closed and Opened is never
			// raised.
			if (!Utilities.InformUserAboutIntegrityProblems(SessionImplementation, isRecovered))
			{
				SessionImplementation.Close();
				return;
			}

			OnOpened();
		}

		private void OnMainWindowChanged()
		{
			if (Session == null)
			{
				return;
			}

			MergeRibbons();
		}

		#endregion Loading

		/// <summary>
		/// A floating item gets no contextual ribbon or status bar; passing null removes what the
		/// previous item contributed.
		/// </summary>
		private void PrimaryContent_ActiveDockedItemChanged(object sender, PrimaryContentImplementation.ActiveItemChangedEventArgs e)
		{
			if (e.CurrentItem != null && !e.CurrentItem.IsFloating)
			{
				UpdateContextualTools(e.CurrentItem);
			}
			else
			{
				UpdateContextualTools(null);
			}
		}
		/// <summary>
		/// Holds an item whose contextual tools could not be applied because the template ribbon
		/// did not exist yet; OnApplyTemplate consumes it.
		/// </summary>
		private PrimaryItem ActiveItem { get; set; }
		#region Helper Methods

		/// <summary>
		/// Needs both a window and the template ribbon. Each project module's ribbon is merged in
		/// the order of Session.ProjectModules, so callers must have checked that Session is not
		/// null.
		/// </summary>
		private void MergeRibbons()
		{
			if (MainWindow == null || Ribbon == null)
			{
				return;
			}

			foreach (IProjectModule module in Session.ProjectModules)
			{
				Ribbon ribbon = module.GetRibbon();

				RibbonMerge.MergeRibbon(MainWindow, Ribbon, ribbon);
			}
		}

		private void SavePosition()
		{
			FloatingPosition floatingPosition = FloatingPosition.FromWindow(MainWindow);
			SimpleValueDictionary position = floatingPosition.SavePosition();
			Session.SetSetting(LastWindowPosition, position);
		}
		#endregion Helper Methods

		#region Helpers
		/// <summary>
		/// Follows the chain backstage content, then selected tab, then lazy control, then its
		/// content, and returns null at the first link that is missing or of an unexpected type.
		/// </summary>
		private object GetActiveRibbonItem()
		{
			BackstageTabControl tabControl = RibbonBackstage.Content as BackstageTabControl;
			if (tabControl != null && tabControl.SelectedItem != null)
			{
				BackstageTabItem tabItem = tabControl.SelectedItem as BackstageTabItem;
				if (tabItem != null)
				{
					LazyBackstageControl lazyControl = tabItem.Content as LazyBackstageControl;
					if (lazyControl != null)
					{
						IItemWithHelp backstageControl = lazyControl.Content as IItemWithHelp;
						if (backstageControl != null)
						{
							return backstageControl;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Runs two independent merges, ribbon then status bar. The merge contexts held by
		/// PrimaryContent record what the previous item added, so those additions can be removed
		/// before the new item's are merged.
		/// </summary>
		private void UpdateContextualTools(PrimaryItem activeItem)
		{
			#region RibbonMerge

			// retrieving IPrimaryRibbonClient to look for ribbons on it
			IPrimaryRibbonClient ribbonClient = null;
			if (activeItem != null)
			{
				ribbonClient = activeItem.Content as IPrimaryRibbonClient;
			}

			// With no ribbon client, merging null against the stored context removes the previous
			// item's tabs, and the context is then cleared.
			if (ribbonClient == null)
			{
				RibbonMerge.MergeRibbon(MainWindow, Ribbon, null, PrimaryContent.ActiveItemRibbonMergeContext.MergeContext);
				PrimaryContent.ActiveItemRibbonMergeContext.Clear();
			}
			else
			{
				// Before the template exists, the item is parked and the method returns. The
				// status bar merge is skipped as well; OnApplyTemplate runs the whole method again
				// later.
				if (Ribbon == null && activeItem != null)
				{
					ActiveItem = activeItem;
					return;
				}
				RibbonMergeContext mergeContext = RibbonMerge.MergeRibbon(MainWindow, Ribbon, ribbonClient.Ribbon, PrimaryContent.ActiveItemRibbonMergeContext.MergeContext, ribbonClient.GetRibbonMergeInfo(), ribbonClient.InternalRememberedSelectedTab);

				// worry about previous tab
				IPrimaryRibbonClient previousRibbonClient = PrimaryContent.ActiveItemRibbonMergeContext.Item?.Content as IPrimaryRibbonClient;
				// The tab that was selected before the switch is stored on the previous item's
				// client, so that returning to that item can reselect it through
				// InternalRememberedSelectedTab.
				if (previousRibbonClient != null)
				{
					previousRibbonClient.InternalRememberedSelectedTab = mergeContext.PreviouslySelectedTab;
				}

				PrimaryContent.ActiveItemRibbonMergeContext.SetContext(activeItem, mergeContext);
			}

			#endregion RibbonMerge
			#region StatusBarMerge

			IPrimaryStatusBarClient statusBarClient = null;
			if (activeItem != null)
			{
				statusBarClient = activeItem.Content as IPrimaryStatusBarClient;
			}

			// Without a status bar client, the default status item is shown again and zoom is
			// detached from any item.
			if (statusBarClient == null)
			{
				StatusBarMerge.MergeStatusBar(StatusBar, null, PrimaryContent.ActiveItemStatusBarMergeContext.MergeContext);
				PrimaryContent.ActiveItemStatusBarMergeContext.Clear();
				ShowDefaultStatusBarItem = true;
				ZoomService.Client = (IPrimaryZoomClient)null;
			}
			else
			{
				StatusBarMergeContext mergeContext = StatusBarMerge.MergeStatusBar(StatusBar, statusBarClient.StatusBar, PrimaryContent.ActiveItemStatusBarMergeContext.MergeContext);
				PrimaryContent.ActiveItemStatusBarMergeContext.SetContext(activeItem, mergeContext);
				// The default item stays visible when the client implements the interface but
				// supplies no status bar.
				ShowDefaultStatusBarItem = statusBarClient.StatusBar == null;
				ZoomService.Client = statusBarClient.ZoomClient;
			}

			#endregion StatusBarMerge
		}

		private void BindCommands()
		{
			CommandBindings.Add(new CommandBinding(ApplicationCommands.Close, Close_Executed, Close_CanExecute));
			CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, Help_Executed));
		}


		private void Close_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Always enabled, and marked handled so that the query stops here instead of
			// continuing up the tree.
			e.CanExecute = true;
			e.Handled = true;
		}

		private void Close_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			Session.Close();
		}

		private void Help_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			((IHelpInitiator)this).OpenContextHelp();
		}

		/// <summary>
		/// Ctrl+F4 and Ctrl+W both close the active docked item, Ctrl+Tab and Ctrl+Shift+Tab cycle
		/// through items, and F1 raises the Help command, which ends in OpenContextHelp.
		/// </summary>
		private void BindKeyShortcuts()
		{
			this.BindKey(Key.F4, ModifierKeys.Control, ClosePrimaryItem_Execute);
			this.BindKey(Key.W, ModifierKeys.Control, ClosePrimaryItem_Execute);
			this.BindKey(Key.Tab, ModifierKeys.Control, NextPrimaryItem_Execute);
			this.BindKey(Key.Tab, ModifierKeys.Shift | ModifierKeys.Control, PrevPrimaryItem_Execute);
			this.BindKey(Key.F1, ApplicationCommands.Help);
		}

		private void ClosePrimaryItem_Execute()
		{
			PrimaryContent?.ActiveDockedItem?.Close();
		}

		private void NextPrimaryItem_Execute()
		{
			PrimaryContent?.ActivateCycleNextItem(true);
		}

		private void PrevPrimaryItem_Execute()
		{
			PrimaryContent?.ActivateCyclePrevItem(true);
		}

		#endregion Helpers
	}
}
