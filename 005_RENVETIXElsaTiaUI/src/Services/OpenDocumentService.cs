/*
 * Opens a document in a tab of the main window, reusing a tab that already shows the same source
 * unless the open mode asks for a new one. InternalExecute searches the primary content for a
 * matching host, closes one whose viewer kind (broken or working) does not match this service, and
 * otherwise builds a new host through OpenNewHost and CreateDocumentViewerHost, whose virtual
 * factory methods subclasses override to supply viewer, business logic, margin, overlay, toolbars
 * and key bindings. Transcripts shown with a recording viewer then get a synchronized navigation
 * session. A startup timer records each step and is finished from dispatcher callbacks, then
 * handed to a static factory or sent as telemetry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using Settings = RENVETIX.ElsaTia.UI.Properties.Settings;
using Trace = System.Diagnostics.Trace;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.ToolBars;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.UI.Services
{
	/// <summary>
	/// Base for the services that open one kind of document; a subclass must supply the viewer, the
	/// business logic and the multicore JIT profile name, and may override the other virtual
	/// factories, most of which return null or an empty collection here.
	/// </summary>
	public abstract class OpenDocumentService : ServiceBase<OpenDocumentService.Parameters, DocumentViewerHost>
	{
		/// <summary>
		/// Hooks for replacing the startup timer: Create supplies the timer,
		/// DocumentViewerHostCreated is called right after the host is constructed and before any
		/// of its parts are assigned, and StartupTimerCompleted returns true when it has dealt with
		/// the finished timer, which stops the default telemetry send.
		/// </summary>
		public interface IStartupTimerFactory
		{
			IStartupTimer Create(OpenDocumentService service, Parameters parameters);
			void DocumentViewerHostCreated(OpenDocumentService service, Parameters parameters, DocumentViewerHost documentViewerHost);
			bool StartupTimerCompleted(OpenDocumentService service, Parameters parameters, IStartupTimer timer, DocumentViewerHost host);
		}

		/// <summary>
		/// Only the three modes ending in AndActivate make the tab active, and only the two
		/// AlwaysOpenNew modes skip the search for an existing tab.
		/// </summary>
		public enum OpenMode
		{
			AlwaysOpenNewAndActivate,
			AlwaysOpenNew,
			OpenNewOrReturnExistingAndActivate,
			OpenNewOrReturnExisting,
			ReturnExistingAndActivate,
			ReturnExisting,

			/// <summary>
			/// Same as <see cref="AlwaysOpenNew"/>: a new tab each time.
			/// </summary>
			AlwaysOpenNewTab = AlwaysOpenNew,

			/// <summary>
			/// The document that gets the focus when two open together (a transcript and its recording).
			/// </summary>
			Primary = OpenNewOrReturnExistingAndActivate,

			/// <summary>
			/// The document that opens beside the primary one without taking the focus.
			/// </summary>
			Secondary = OpenNewOrReturnExisting,

			/// <summary>
			/// Names callers give: the document that takes the focus, the one that opens beside it
			/// without the focus, and a new viewer even where one already shows the document.
			/// </summary>
			BothAsAvailable = Primary,
			OpenInBackground = Secondary,
			AllowAlreadyOpen = AlwaysOpenNewAndActivate,
			CreateNewItem = AlwaysOpenNewAndActivate,
			Activate = OpenNewOrReturnExistingAndActivate,
			ActivateDocumentIfOpen = OpenNewOrReturnExistingAndActivate,
		}

		/// <summary>
		/// Options for one open request; null optional values fall back in OpenNewHost: no region
		/// means the active region, no Floating means docked, no FloatingPosition means
		/// FloatingPosition.Default, and a null Caption means a title bound to the source.
		/// </summary>
		public struct Parameters
		{
			public Source Source;

			/// <summary>
			/// The document to open: another name for <see cref="Source"/>.
			/// </summary>
			public Source Document { get => Source; set => Source = value; }

			public IBasicUiService UiService;
			public IPrimaryRegion PreferredRegion;
			public UiString Caption;
			public Boolean? Floating;
			public FloatingPosition? FloatingPosition;
			public OpenMode OpenMode;
			/// <summary>
			/// Inverted into DocumentViewerHost.AllowDocumentViewerToTakeFocus.
			/// </summary>
			public Boolean ProhibitDocumentViewerFromTakingFocus;
			/// <summary>
			/// When set, editing is enabled on the host after it is found or created and after
			/// activation.
			/// </summary>
			public Boolean OpenInEditMode;
		}

		/// <summary>
		/// Builds the tab title from the bound values: one value (a source that is not a Document,
		/// so only Name is bound) gives "M: " plus the name, while two values (Number, then Name)
		/// go through the localized format string.
		/// </summary>
		class PrimaryItemTitleConverter : IMultiValueConverter
		{
			public object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
			{
				var count = values.Count();
				if (count == 1)
					return string.Format("M: {0}", values.First()).UiString();

				// The values array is passed as the format arguments, so with Number 3 and Name
				// "Interview" index 0 is 3 and index 1 is "Interview".
				return string.Format(UiStrings.Global__D_〳0〵〳Colon〵_〳1〵, values).UiString();
			}

			/// <summary>
			/// The title binding is one-way, so converting back is never needed.
			/// </summary>
			public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Static key under which the housekeeping timer is stored in the session's custom
		/// properties, so every service instance in a session looks up the same entry.
		/// </summary>
		static readonly Object HousekeepingTimerKey = new Object();
		static readonly Random Random = new Random();

		/// <summary>
		/// Checked on each tick of the housekeeping timer; while false the callback does no
		/// housekeeping.
		/// </summary>
		public static Boolean ShouldRunHousekeeping = false;

		/// <summary>
		/// Lets subclasses build key bindings from a command with a key and optional modifiers
		/// without creating a KeyGesture themselves.
		/// </summary>
		protected class KeyBinding : System.Windows.Input.KeyBinding
		{
			public KeyBinding()
			{
			}

			public KeyBinding(ICommand command, KeyGesture gesture)
				: base(command, gesture)
			{
			}

			public KeyBinding(ICommand command, Key key)
			{
				Command = command;
				Key = key;
			}

			public KeyBinding(ICommand command, Key key, ModifierKeys modifiers)
			{
				Command = command;
				Key = key;
				Modifiers = modifiers;
			}
		}

		/// <summary>
		/// Must be assigned before any document opens, because CreateDocumentMargin invokes it
		/// without a null check.
		/// </summary>
		internal static Func<IDocumentMargin> DocumentMarginFactory;

		/// <summary>
		/// When not null, InternalExecute starts multicore JIT profiling under this name before any
		/// document work.
		/// </summary>
		protected abstract String MulticoreJitProfile { get; }

		/// <summary>
		/// Returning null means the document cannot be viewed; the null passes up through
		/// CreateDocumentViewerHost and OpenNewHost, and InternalExecute then returns null.
		/// </summary>
		protected abstract IDocumentViewer CreateDocumentViewer(Parameters parameters);

		public ProjectUiSession Session { get; }

		/// <summary>
		/// Compared with whether an existing tab's viewer is an IBrokenDocumentViewer; when the two
		/// differ, that tab is closed and a new one opened by this service.
		/// </summary>
		public virtual Boolean IsBrokenDocumentService => false;

		/// <summary>
		/// Starts as a random 30 to 59 minutes, since Next excludes its upper bound;
		/// HousekeepingTimer measures it from session startup and widens it after each pass.
		/// </summary>
		TimeSpan HousekeepingInterval = TimeSpan.FromMinutes(Random.Next(30, 60));

		protected OpenDocumentService(ProjectUiSession session)
		{
			session.RequiresNotNull("session");

			Session = session;

			// Runs on every construction, but the shared key keeps a single timer per session.
			SetupHousekeepingTimer();
		}

		protected override void CheckParameters(Parameters parameters)
		{
			parameters.RequiresNotNull("parameters");
			parameters.Source.RequiresNotNull("Source");
		}

		protected virtual Double DocumentOverlayOpacity => 1.0;

		protected override DocumentViewerHost InternalExecute(Parameters parameters)
		{
			// Falls back to NullStartupTimer so every later timer call can be made without null
			// checks.
			IStartupTimer startupTimer = CreateStartupTimer(parameters) ?? NullStartupTimer.Default;
			startupTimer.Enter(nameof(OpenDocumentService), nameof(InternalExecute));

			if (MulticoreJitProfile != null) ProfileOptimization.StartProfile(MulticoreJitProfile);

			DocumentViewerHost host = null;
			PrimaryItem primaryItem = null;

			if (parameters.OpenMode != OpenMode.AlwaysOpenNewAndActivate && parameters.OpenMode != OpenMode.AlwaysOpenNew)
			{
				// Reuse is decided by the Source alone: the first tab whose content is a
				// DocumentViewerHost with an equal Source wins, whatever service created it.
				primaryItem = Session.MainWindow.PrimaryContent.Items.FirstOrDefault((pi) => pi.Content is DocumentViewerHost && ((DocumentViewerHost)pi.Content).Source == parameters.Source);
			}

			if (primaryItem != null)
			{
				host = (DocumentViewerHost)primaryItem.Content;

				// The is test binds before !=, so a tab is reused only when "viewer is broken"
				// equals IsBrokenDocumentService; a broken viewer left after a failed load is
				// replaced once this working service opens the source again.
				if (host.DocumentViewer is IBrokenDocumentViewer != IsBrokenDocumentService)
				{
					host.PrimaryItem.Close();
					host = null;
				}
			}

			startupTimer.Completed(nameof(OpenDocumentService), nameof(InternalExecute), "FindExitingHost".NlsNeutral());

			if (host == null)
			{
				Trace.TraceInformation("OpenDocumentService OpenNewHost".NlsNeutral());
				// Also sets primaryItem to the new tab, which the activation step below needs.
				host = OpenNewHost(parameters, startupTimer, out primaryItem);

				startupTimer.Completed(nameof(OpenDocumentService), nameof(InternalExecute), "OpenNewHost");
			}

			if (host == null)
			{
				Trace.TraceInformation("OpenDocumentService Cancel".NlsNeutral());
				return null; // operation was cancelled by the host (i.e. an exception was thrown)
			}

			// Activation uses primaryItem, which is either the reused tab or the one OpenNewHost
			// created, so it is not null once host is.
			if (parameters.OpenMode == OpenMode.AlwaysOpenNewAndActivate ||
				parameters.OpenMode == OpenMode.OpenNewOrReturnExistingAndActivate ||
				parameters.OpenMode == OpenMode.ReturnExistingAndActivate)
			{
				Trace.TraceInformation("OpenDocumentService MakeActive".NlsNeutral());
				// We only make the item active for the cases in which the OpenMode has been requested for an active item.
				primaryItem.MakeActive();

				startupTimer.Completed(nameof(OpenDocumentService), nameof(InternalExecute), "MakeActive");
			}

			if (parameters.OpenInEditMode)
			{
				host.EnableEditing();
			}

			var document = parameters.Source as Document;
			// A transcript shown together with its recording viewer gets a navigation session that
			// keeps the two synchronized; an existing session is kept so reopening does not add a
			// second one.
			if (document?.IsTranscript == true)
			{
				if (host.SecondaryDocumentViewer != null)
				{
					var result = TranscriptNavigationService.Execute(Session);
					if (result.WasExecuted)
					{
						TranscriptNavigator transcriptNavigator = result.Result;
						if (transcriptNavigator != null)
						{
							if (transcriptNavigator.FindNavigationSession(document) == null)
							{
								transcriptNavigator.CreateNavigationSession(document).IsSynchronized = true;
							}
						}
					}
				}
			}

			Trace.TraceInformation("OpenDocumentService Exit".NlsNeutral());

			// Logged when the dispatcher reaches input priority, marking the point at which the
			// new tab can take user input.
			Session.Dispatcher.InvokeAsync(() => Trace.TraceInformation("OpenDocumentService Input-Ready".NlsNeutral()), DispatcherPriority.Input);

			if (startupTimer is OpenManagerService.TelemetryStartupTimer offlineStartupTimer)
				offlineStartupTimer.SetManagerName(host?.Document?.Medium?.MediaType.ToString());

			// Each probe runs only once the dispatcher has worked through all queued work of
			// higher priority, so together they time the Normal, DataBind, Render, Loaded, Input,
			// Background and ApplicationIdle stages after opening.
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "Dispatcher", "Normal"), DispatcherPriority.Normal);
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "Dispatcher", "DataBind"), DispatcherPriority.DataBind);
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "Render"), DispatcherPriority.Render);
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "Dispatcher", "Loaded"), DispatcherPriority.Loaded);
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "Dispatcher", "Input"), DispatcherPriority.Input);
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "Dispatcher", "Background"), DispatcherPriority.Background);
			Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "Dispatcher", "ApplicationIdle"), DispatcherPriority.ApplicationIdle);

			// The action marks the margin as laid out at Background priority and, at
			// ApplicationIdle, calls StartupTimerCompleted, which gives the timer to the factory
			// or sends telemetry.
			host.SetStartupTimerCompleteAction(
				() =>
					{
						Session.Dispatcher.InvokeAsync(() => startupTimer.Completed(nameof(OpenDocumentService), "DocumentViewerHost", "MarginLayouted"),
							DispatcherPriority.Background);
						Session.Dispatcher.InvokeAsync(() => StartupTimerCompleted(parameters, startupTimer, host),
							DispatcherPriority.ApplicationIdle);
					});
			return host;
		}

		protected Boolean DocumentIsAvailable(Parameters parameters)
		{
			return DocumentIsAvailable(Session, parameters.Source);
		}

		/// <summary>
		/// False when the source has no medium or its medium has no current content handle;
		/// otherwise the answer comes from validating that content through the project session's
		/// read access.
		/// </summary>
		public static Boolean DocumentIsAvailable(ProjectSession projectSession, Source source)
		{
			var mch = source.Medium?.CurrentContentHandle;
			return mch == null
				? false
				: projectSession.GetContentReadAccess(mch).ValidateContent().ContentIsValid;
		}

		protected virtual DocumentViewerHost OpenNewHost(Parameters parameters, IStartupTimer startupTimer, out PrimaryItem primaryItem)
		{
			startupTimer.Enter(nameof(OpenDocumentService), nameof(OpenNewHost));

			primaryItem = null;

			DocumentViewerHost host = CreateDocumentViewerHost(parameters, startupTimer);
			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "CreateDocumentViewerHost");

			// No tab is added when the host could not be built, so nothing is left to remove.
			if (host == null) return null; // document viewer could not be loaded (e.g. memory issue => cancel opening request)

			var region = parameters.PreferredRegion ?? Session.MainWindow.PrimaryContent.ActiveRegion;
			var floating = parameters.Floating ?? false;
			var floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;
			
			// With no caption the title stays bound to the source, so renaming the source or
			// changing its number updates the tab header; Number is bound only for a Document,
			// which makes the converter get one or two values.
			if (parameters.Caption.IsNull)
			{
				var titleBinding = new MultiBinding();

				var nameToUse = new Binding("Name")
				{
					Mode = BindingMode.OneWay, 
					Source = parameters.Source
				}; 

				if (parameters.Source is Document document)
				{
					var documentNumberBinding = new Binding("Number")
					{
						Mode = BindingMode.OneWay,
						Source = parameters.Source
					};

					titleBinding.Bindings.Add(documentNumberBinding);
				}

				titleBinding.Bindings.Add(nameToUse);
				titleBinding.Mode = BindingMode.OneWay;
				titleBinding.Converter = new PrimaryItemTitleConverter();

				// The callback sets the tab icon through GetSmallIconPath while the item is added.
				primaryItem = region.AddItem(
					new AddPrimaryItemParameters(titleBinding, host, floating, floatingPosition),
					(pi) => InitializePrimaryItem(pi, parameters));
			}
			else
			{
				primaryItem = region.AddItem(
					new AddPrimaryItemParameters(parameters.Caption, host, floating, floatingPosition),
					(pi) => InitializePrimaryItem(pi, parameters));
			}
			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "AddItem");

			host.InputOperationsManager?.SetActivatedEvent();

			// Loading happens only after the host is placed in a region and its input manager has
			// been signalled.
			host.LoadDocument(parameters.Source);

			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "LoadDocument");

			return host;
		}

		/// <summary>
		/// The base GetSmallIconPath returns an empty string, so tabs have no icon unless a
		/// subclass supplies a path.
		/// </summary>
		void InitializePrimaryItem(PrimaryItem primaryItem, Parameters parameters)
		{
			primaryItem.IconPath = GetSmallIconPath(parameters);
		}

		protected virtual String GetSmallIconPath(Parameters parameters)
		{
			return string.Empty;
		}

		protected virtual DocumentViewerHost CreateDocumentViewerHost(Parameters parameters, IStartupTimer startupTimer)
		{
			startupTimer.Enter(nameof(OpenDocumentService), nameof(CreateDocumentViewerHost));

			// The host is built in this order: viewer, margin, overlay and its selection managers,
			// secondary viewer, host, and then the managers and templates assigned to it.
			IDocumentViewer viewer = CreateDocumentViewer(parameters);
			if (viewer == null) return null; // document can not be viewed

			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "CreateDocumentViewer");

			IDocumentMargin documentMargin = CreateDocumentMargin(parameters);

			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "CreateDocumentMargin");

			DocumentOverlay docOverlay = CreateDocumentOverlay(parameters);

			if (docOverlay != null)
			{
				MouseSelectionManager mouseSelectionManager = CreateMouseSelectionManager(docOverlay, parameters);
				// A null selection manager leaves the overlay with whatever manager it already
				// has.
				if (mouseSelectionManager != null) docOverlay.MouseSelectionManager = mouseSelectionManager;

				KeyboardSelectionManager keyboardSelectionManager = CreateKeyboardSelectionManager(docOverlay, parameters);
				if (keyboardSelectionManager != null) docOverlay.KeyboardSelectionManager = keyboardSelectionManager;
			}

			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "CreateDocumentOverlay");

			GetDocumentViewerService.Result? result = GetSecondaryDocumentViewer(parameters);
			IBasicDocumentViewer secondaryViewer = result?.Viewer;

			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "GetSecondaryDocumentViewer");

			DocumentViewerHost host = new DocumentViewerHost(Session);

			// The factory sees the host before any of its parts are assigned.
			DefaultStartupTimerFactory?.DocumentViewerHostCreated(this, parameters, host);

			ScrollAndZoomManager zoomAndScrollManager = CreateScrollAndZoomManager(host, parameters);
			// A null manager keeps the host's own scroll and zoom manager.
			if (zoomAndScrollManager != null) host.ScrollAndZoomManager = zoomAndScrollManager;
			
			DocumentBusinessLogic bl = CreateDocumentBusinessLogic(host, parameters);

			// The business logic is required: GetInputBindings reads its commands and
			// RegisterKeyboardEvents is called on it below.
			if (bl == null) throw new Exception("CreateDocumentBusinessLogic method should not have returned null.".NlsNeutral());

			host.AllowDocumentViewerToTakeFocus = !parameters.ProhibitDocumentViewerFromTakingFocus;
			host.DocumentBusinessLogic = bl;
			host.InputOperationsManager = CreateInputOperationsManager(host);
			host.StandardRibbonTemplates = new DocumentRibbonTemplates(host);
			host.DocumentViewer = viewer;
			host.SecondaryDocumentViewer = secondaryViewer;
			host.DocumentOverlay = docOverlay;
			host.DocumentOverlayOpacity = DocumentOverlayOpacity;
			host.DocumentMargin = documentMargin;
			host.ToolbarItems = GetToolbarItems();
			host.Toolbars = GetToolbarTrays();
			host.ToolbarTemplates = GetToolbarTemplates(host);
			host.StandardQuickAccessTemplates = GetQuickAccessTemplates(Session);
			var toolbarTemplates = GetStandardToolTemplates(host);
			// Debug toolbar templates are merged into the standard set, so both appear together on
			// the host.
			toolbarTemplates.Merge(GetDebugToolbarTemplates(host));
			host.StandardToolbarTemplates = toolbarTemplates;
			host.StatusBar = GetStatusBar(host, parameters);
			host.AnnotationManager.AnnotationProvider = CreateAnnotationProvider(host, parameters);
			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "CreateDocumentViewerHost");

			DocumentViewerHostRibbonExtensionService.Result hostExtension =
				DocumentViewerHostRibbonExtensionService.Execute(Session, host, parameters);
			host.AdditionalRibbonTemplates = hostExtension.Templates;
			// Each extension's ribbon tabs are merged into the host's current tabs one after
			// another.
			foreach (RibbonTabsCollection tabs in hostExtension.RibbonTabs)
				host.RibbonTabs = RibbonTabsCollection.Merge(host.RibbonTabs, tabs);

			// Must follow the DocumentBusinessLogic assignment, since the default bindings are
			// built from that object's commands.
			host.InputBindings = GetInputBindings(host, parameters);

			bl.RegisterKeyboardEvents(host);

			// Key bindings and toolbar templates of the recording viewer come only from a
			// transcript's GetDocumentViewerService result; without one these steps are skipped.
			if (result?.InputBindings != null) host.SecondaryInputBindings = result?.InputBindings;

			// Secondary templates are merged only when GetToolbarTemplates returned a collection,
			// and the base version returns null.
			if (host.ToolbarTemplates != null)
				if (result?.ToolbarTemplates != null)
					host.ToolbarTemplates.Merge(result?.ToolbarTemplates);

			startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewHost), "Ribbons".NlsNeutral());

			return host;
		}

		/// <summary>
		/// Only a transcript with a TranscriptExtension gets a secondary viewer, requested for the
		/// extension's multimedia medium; every other source gives null, leaving the host with no
		/// secondary viewer.
		/// </summary>
		GetDocumentViewerService.Result? GetSecondaryDocumentViewer(Parameters parameters)
		{
			GetDocumentViewerService.Result? result;

			switch (parameters.Source)
			{
				case Document document when document.IsTranscript && document.TranscriptExtension != null:
					GetDocumentViewerService.Parameters getSecondaryViewerParameters = new GetDocumentViewerService.Parameters()
					{
						MultimediaMedium = document.TranscriptExtension.MultimediaMedium,
					};
					ServiceResult<GetDocumentViewerService, GetDocumentViewerService.Result?> secondaryViewerServiceResult =
						GetDocumentViewerService.Execute(Session, getSecondaryViewerParameters);
					result = secondaryViewerServiceResult.Result;
					break;
				default:
					result = null;
					break;
			}

			return result;
		}

		protected virtual RibbonTemplateCollection GetRibbonTemplates(DocumentViewerHost host, Parameters parameters)
		{
			return null;
		}

		protected virtual RibbonTabsCollection GetRibbonTabs(DocumentViewerHost host, Parameters parameters)
		{
			return new DocumentRibbonTabs();
		}

		/// <summary>
		/// The border, background and foreground are resource references, so the group picks up
		/// brush changes in the resource dictionaries; merge index 400 sets its place among merged
		/// ribbon groups.
		/// </summary>
		protected virtual RibbonContextualTabGroup GetRibbonContextualTabGroup(DocumentViewerHost host, Parameters parameters)
		{
			RibbonContextualTabGroup ct = new RibbonContextualTabGroup()
			{
				Name = "DocumentViewerHost_ContextualGroup".NlsNeutral(),
			};
			Ribbons.Ribbon.SetMergeIndex(ct, 400);
			ct.SetResourceReference(Control.BorderBrushProperty, "DocumentViewer.RibbonContextualTabGroupBorderBrush".NlsNeutral());
			ct.SetResourceReference(Control.BackgroundProperty, "DocumentViewer.RibbonContextualTabGroupBackground".NlsNeutral());
			ct.SetResourceReference(Control.ForegroundProperty, "DocumentViewer.RibbonContextualTabGroupForeground".NlsNeutral());
			ct.Header = (string)UiStrings.Global__Document.UiString();
			ct.Visibility = Visibility.Visible;
			return ct;
		}

		protected virtual ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host)
		{
			return null;
		}

		protected virtual ToolbarTemplateCollection GetStandardToolTemplates(DocumentViewerHost host)
		{
			return new DocumentToolbarTemplates(host);
		}

		protected virtual ToolbarTemplateCollection GetDebugToolbarTemplates(DocumentViewerHost host)
		{
			return new DocumentDebugToolbarTemplates(host);
		}

		protected virtual ToolbarItemsCollection GetToolbarItems()
		{
			return new ToolbarItemsCollection();
		}

		protected virtual ToolbarTrayCollection GetToolbarTrays()
		{
			return new ToolbarTrayCollection();
		}

		protected virtual QuickAccessTemplateCollection GetQuickAccessTemplates(ProjectUiSession session)
		{
			return null;
		}

		protected virtual StatusBar GetStatusBar(UI.Documents.DocumentViewerHost host, Parameters parameters)
		{
			return null;
		}

		protected virtual ScrollAndZoomManager CreateScrollAndZoomManager(DocumentViewerHost host, Parameters parameters)
		{
			return null;
		}

		protected virtual AnnotationProvider CreateAnnotationProvider(DocumentViewerHost host, Parameters parameters)
		{
			host.RequiresNotNull(nameof(host));

			// Each margin annotation category starts visible or hidden according to the user's
			// saved settings.
			return new DocumentAnnotationProvider(host.AnnotationManager)
			{
				OverviewAnnotationCategory =
				{
					IsVisible = Settings.Default.MarginOverviewAnnotationCategoryIsVisible
				},
				DensityAnnotationCategory =
				{
					IsVisible = Settings.Default.MarginDensityAnnotationCategoryIsVisible
				},
				FullAnnotationCategory =
				{
					IsVisible = Settings.Default.MarginFullAnnotationCategoryIsVisible
				}
			};
		}

		protected virtual IDocumentMargin CreateDocumentMargin(Parameters parameters)
		{
			IDocumentMargin docMargin = DocumentMarginFactory();
			// Keeps the margin at least 50 units wide, whatever the factory set.
			docMargin.MinWidth = 50;

			return docMargin;
		}

		protected virtual DocumentOverlay CreateDocumentOverlay(Parameters parameters)
		{
			return new DocumentOverlay();
		}

		protected virtual MouseSelectionManager CreateMouseSelectionManager(DocumentOverlay overlay, Parameters parameters)
		{
			return null;
		}

		protected virtual KeyboardSelectionManager CreateKeyboardSelectionManager(DocumentOverlay overlay, Parameters parameters)
		{
			return null;
		}

		protected abstract DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters);

		protected virtual IInputOperationsManager CreateInputOperationsManager(DocumentViewerHost host)
		{
			return null;
		}

		/// <summary>
		/// Default shortcuts: Ctrl+J coding, Ctrl+L quick coding, Ctrl+H free quotation,
		/// Ctrl+Shift+V in-vivo coding, Ctrl+C copy selection.
		/// </summary>
		protected virtual InputBindingCollection GetInputBindings(DocumentViewerHost host, Parameters parameters)
		{
			return new InputBindingCollection
			{
				new KeyBinding(host.DocumentBusinessLogic.CodingCommand, Key.J, ModifierKeys.Control),
				new KeyBinding(host.DocumentBusinessLogic.QuickCodingCommand, Key.L, ModifierKeys.Control),
				new KeyBinding(host.DocumentBusinessLogic.CreateFreeQuotationCommand, Key.H, ModifierKeys.Control),
				new KeyBinding(host.DocumentBusinessLogic.CodeInVivoCommand, Key.V, ModifierKeys.Control | ModifierKeys.Shift),
				new KeyBinding(host.DocumentBusinessLogic.CopySelectionToClipboardCommand, Key.C, ModifierKeys.Control)
			};
		}

		/// <summary>
		/// Static, so a factory set here applies to every document service in the process.
		/// </summary>
		public static IStartupTimerFactory DefaultStartupTimerFactory { get; set; }

		protected virtual IStartupTimer CreateStartupTimer(Parameters parameters)
		{
			// Falls back to a telemetry timer named after the document kind and the concrete
			// service type.
			return DefaultStartupTimerFactory?.Create(this, parameters) ??
				new OpenManagerService.TelemetryStartupTimer(nameof(Document), GetType().Name);
		}

		protected virtual void StartupTimerCompleted(Parameters parameters, IStartupTimer timer, DocumentViewerHost host)
		{
			// With no factory, or a factory that returns false, a telemetry timer sends its data
			// on a thread-pool task so the UI thread is not held up; any other timer kind is left
			// as is.
			Boolean timerCompleted = DefaultStartupTimerFactory?.StartupTimerCompleted(this, parameters, timer, host) ?? false;
			if (timerCompleted == false)
				Task.Run(() => (timer as OpenManagerService.TelemetryStartupTimer)?.SendTelemetry());
		}

		/// <summary>
		/// Runs the service through the session, which resolves the registered OpenDocumentService
		/// and passes the parameters on to CheckParameters and InternalExecute.
		/// </summary>
		public static ServiceResult<OpenDocumentService, DocumentViewerHost> Execute(ProjectSession session, Parameters parameters)
		{
			session.RequiresNotNull(nameof(session));
			return session.ExecuteService<OpenDocumentService, Parameters, DocumentViewerHost>(parameters);
		}

		void SetupHousekeepingTimer()
		{
			// The first tick comes after 10 seconds and further ticks every 10 seconds, on a
			// thread-pool thread rather than the dispatcher.
			Session.CustomProperties.GetOrAdd(HousekeepingTimerKey, _ => new Timer(HousekeepingTimer, null, 10000, 10000));
		}

		void HousekeepingTimer(object state)
		{
			try
			{
				if (ShouldRunHousekeeping)
				{
					// Returns until startup plus the interval has passed; with a 45 minute
					// interval, a tick 40 minutes after startup does nothing.
					if (Session.Startup.Add(HousekeepingInterval) > DateTime.Now)
					{
						return;
					}

					// The next run is set to the time elapsed since startup plus a random 30 to
					// 299 seconds; a pass 45 minutes after startup that draws 120 seconds makes
					// the interval 47 minutes.
					HousekeepingInterval = DateTime.Now.Subtract(Session.Startup).Add(TimeSpan.FromSeconds(Random.Next(30, 300)));

					new HashSet<IDisposable>(Session.MainWindow.PrimaryContent.Items).FirstOrDefault();
				}
				else if (HousekeepingInterval.TotalMinutes > 120)
				{
					(Session.CustomProperties.GetValueOrDefault(HousekeepingTimerKey) as IDisposable)?.Dispose();
				}
			}
			catch (Exception) { }
		}
	}
}
