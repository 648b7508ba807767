/*
 * Represents one item of a primary area: it wraps a content object and keeps it either docked in a
 * region's tab control or floating in its own FloatingPrimaryWindow. The constructor restores any
 * saved window state, registers the item with its region and opens a floating window when needed.
 * Close, Float and Dock each raise a fixed sequence of "before" and "after" events on the item and
 * then forward them to the region's PrimaryContent. The region, the floating window and a lazily
 * created UI service are shared state that these operations keep in step. On closing, the floating
 * position, region cell and ribbon state are written back to session settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using RENVETIX.ElsaTia.UI.Framework.Windows;

namespace RENVETIX.ElsaTia.UI.Framework
{
	internal class PrimaryAreaItemImplementation : PrimaryItem, IContentProvider, IFloatableItem, IUiServiceHost, ITextEditorHostWindow
	{
		private PrimaryAreaRegionImplementation _Region;
		private bool _IsFloating;
		private FloatingPosition _FloatingPosition;
		private readonly object _Content;
		private bool _Discarded;
		private bool _IsVisible;
		private bool ClosingSent;

		internal FloatingPrimaryWindow FloatingWindow { get; private set; }

		public object VisualContent { get; private set; }

		/// <summary>
		/// Initializes a new instance of the PrimaryAreaItemImplementation class.
		/// </summary>
		internal PrimaryAreaItemImplementation(PrimaryAreaRegionImplementation region, AddPrimaryItemParameters parameters, Action<PrimaryAreaItemImplementation> initializeAction)
		{
			Contract.RequiresNotNull<PrimaryAreaRegionImplementation>(region, "region");

			// The region must be assigned first, because Session, which RestoreWindowPosition
			// reads, is resolved through Region.
			_Region = region;
			Title = parameters.Title;

			if (parameters.TitleBinding != null) {
				BindingOperations.SetBinding(this, TitleProperty, parameters.TitleBinding);
			}

			_Content = parameters.Content;
			// RestoreWindowPosition below always overwrites this value from the open option and,
			// optionally, the saved state.
			_IsFloating = parameters.Floating;

			_FloatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;

			// Shows the visual that the content builds for this item when the content implements
			// IPrimaryVisualContent; otherwise the content object itself is shown.
			VisualContent = ((Content as IPrimaryVisualContent)?.GetVisual(this) ?? Content);
			RestoreWindowPosition(parameters);

			// A floating item is always visible; a docked item is visible only while its region's
			// tab control has it selected.
			UpdateIsVisible();

			if (Content is IPrimaryClient client) {
				client.Initialize(this);
			}

			initializeAction?.Invoke(this);

			// The item is added to the region before FloatingChanged, so the region already holds
			// it when told about its floating state.
			region.AddItem(this);

			region.FloatingChanged(this);

			// Records whether the item starts floated or docked.
			TelemetryHelper.SendFloatedStateTelemetry(Content.GetType().Name, IsFloating ? FloatingState.Floated : FloatingState.Docked, FloatingPointInTime.Initial);

			// Creates and shows the floating window only when the restored state is floating; a
			// docked item gets no window here.
			EnsureFloatingWindow();

			region.PrimaryContent.OnItemAdded(this);

			OnPropertyChanged(nameof(Content));
		}

		#region IPrimaryItem

		public override IPrimaryRegion Region
		{
			get { return _Region; }
		}

		internal PrimaryAreaRegionImplementation RegionImplementation
		{
			get { return _Region; }
		}

		public override bool IsActive
		{
			get { return Region.PrimaryContent.ActiveItem == this; }
		}

		public override bool IsDockedActive
		{
			get { return Region.PrimaryContent.ActiveDockedItem == this; }
		}

		public override bool Discarded
		{
			get { return _Discarded; }
		}

		#endregion

		#region IFloatableItem

		public override ProjectUiSession Session
		{
			get { return Region?.PrimaryContent.Session; }
		}

		public override object Content => _Content;

		public override bool IsFloating => _IsFloating;

		public override FloatingPosition FloatingPosition => _FloatingPosition;

		public override bool IsVisible => _IsVisible;

		internal void UpdateIsVisible()
		{
			// Example: a docked item whose tab is not selected gives false; floating it gives true
			// whatever tab is selected. The property change is raised only when the value flips.
			bool newIsVisible = IsFloating || (RegionImplementation.InternalTabControlSelectedItem == this);
			bool isChanged = _IsVisible != newIsVisible;
			_IsVisible = newIsVisible;
			if (isChanged)
				OnPropertyChanged(nameof(IsVisible));
		}

		public override bool CanClose()
		{
			// Closing is refused once the item or its region is discarded, or once the item is no
			// longer listed in its region.
			if (Discarded || Region.Discarded || !Region.Items.Contains(this)) {
				return false;
			}

			return true;
		}

		public bool ClosingRequest()
		{
			// While the dispatcher is shutting down, handlers are told the close cannot be
			// cancelled.
			bool canCancel = !Dispatcher.HasShutdownStarted && !Dispatcher.HasShutdownFinished;
			bool cancel = false;
			// Each stage receives the same ref flag, so a save, prepare or region handler can veto
			// the close by setting it.
			OnRequestSave(RequestSaveReason.ItemClosing, canCancel, ref cancel);
			OnPrepareClosing(CloseReason.User, canCancel, ref cancel);
			RegionImplementation.PrimaryContent.OnItemPrepareClosing(this, CloseReason.User, canCancel, ref cancel);
			if (cancel == false) {
				// Marks the closing events as already raised, so a later Close goes straight to
				// removal without asking again. This method itself does not remove the item.
				ClosingSent = true;
				OnClosing(CloseReason.User);
				RegionImplementation.PrimaryContent.OnItemClosing(this, CloseReason.User);
			}
			return !cancel;
		}

		public override bool Close()
		{
			if (!CanClose()) {
				return false;
			}

			// Cannot 'Cancel' when we are shutting down, try to save work because we are being forced to close the item
			if (!ClosingSent) {
				bool canCancel = !Dispatcher.HasShutdownStarted && !Dispatcher.HasShutdownFinished;
				bool cancel = false;
				OnRequestSave(RequestSaveReason.ItemClosing, canCancel, ref cancel);
				OnPrepareClosing(CloseReason.User, canCancel, ref cancel);
				RegionImplementation.PrimaryContent.OnItemPrepareClosing(this, CloseReason.User, canCancel, ref cancel);
				if (cancel) {
					return false;
				}
				OnClosing(CloseReason.User);
				RegionImplementation.PrimaryContent.OnItemClosing(this, CloseReason.User);
			}

			// Setting the discarded flag first makes CanClose, CanFloat, CanDock and MakeActive
			// return false from this point on.
			_Discarded = true;
			RegionImplementation.RemoveItem(this);

			// The OnClosed override also drops the floating window reference.
			OnClosed(CloseReason.User);
			RegionImplementation.PrimaryContent.OnItemClosed(this, CloseReason.User);

			return true;
		}

		public override bool CanFloat()
		{
			if (Discarded || Region.Discarded || IsFloating) {
				return false;
			}

			return true;
		}

		public override bool Float()
		{
			if (!CanFloat()) {
				return false;
			}
			SetFloating(true);
			return IsFloating;
		}

		public override bool CanDock()
		{
			return CanDock(Region);
		}

		public override bool Dock()
		{
			return Dock(Region);
		}

		public override bool CanDock(IPrimaryRegion region)
		{
			PrimaryAreaRegionImplementation targetRegion = region as PrimaryAreaRegionImplementation;
			// A null region also lands here, because the "as" cast yields null.
			if (targetRegion == null) {
				throw new ArgumentException("The given region must be PrimaryAreaRegionImplementation and may not be null".NlsNeutral());
			}

			if (Discarded) {
				return false;
			}

			if (targetRegion.Discarded) {
				return false;
			}

			// A floating item may dock into any region that is not discarded, including its
			// current one.
			if (IsFloating) {
				return true;
			}

			if (Region == targetRegion) {
				return false;
			}

			// A docked item can move only to a different region that shares the same
			// PrimaryContent.
			if (Region.PrimaryContent != targetRegion.PrimaryContent) {
				return false;
			}

			return true;
		}

		public override bool Dock(IPrimaryRegion region)
		{
			PrimaryAreaRegionImplementation targetRegion = region as PrimaryAreaRegionImplementation;
			if (targetRegion == null) {
				throw new ArgumentException("The given region must be PrimaryAreaRegionImplementation and may not be null".NlsNeutral());
			}
			if (!CanDock(region)) {
				return false;
			}
			CheckDiscarded();
			if (Region != targetRegion) {
				// Moving events are raised only for docked items; for a floating item, a region
				// change is part of docking.
				if (!IsFloating) {
					OnMoving(targetRegion);
				}
				_Region.RemoveItem(this);
				_Region = targetRegion;
				_Region.AddItem(this);

				// The new region is told about the item's floating state as soon as it owns the
				// item.
				_Region.FloatingChanged(this);

				OnPropertyChanged(nameof(Region));
				if (!IsFloating) {
					OnMoved(targetRegion);
					// A docked item that changed region has finished its move; no docking events
					// follow.
					return true;
				}
			}
			// A docked item whose region did not change has nothing to do.
			if (!IsFloating) {
				return false;
			}
			OnDocking(targetRegion);
			SetFloating(false);
			// After docking, the main window's UI service is pointed at this item's UiService.
			if (Session.MainWindow is IUiServiceProvider uiServiceProvider) {
				uiServiceProvider.UpdateUiService(UiService);
			}
			OnDocked(targetRegion);
			return true;
		}

		public override bool CanMakeActive()
		{
			if (Discarded) {
				return false;
			}
			return true;
		}

		public override bool MakeActive()
		{
			if (!CanMakeActive()) {
				return false;
			}
			CheckDiscarded();
			RegionImplementation.PrimaryContent.MakeActive(this);
			// Returns whether PrimaryContent really made this item active, not just whether the
			// request was made.
			return IsActive;
		}

		public override bool SelectRibbonTabItem(string name)
		{
			if (IsFloating) {
				// A floating item uses the ribbon of its own window; any null along either chain
				// gives false.
				return FloatingWindow?.SelectRibbonTabItem(name) ?? false;
			}
			return Region?.PrimaryContent?.Session?.MainWindow?.SelectRibbonTabItem(name) ?? default;
		}

		public override string SelectedRibbonTabItemName
		{
			// A floating item reports an empty name, because the main window's ribbon does not
			// belong to it.
			get => IsFloating
				? String.Empty
				: Region.PrimaryContent.Session.MainWindow.SelectedRibbonTabItemName;
		}

        #endregion

        #region IPrimaryItemInternal

        void IFloatableItem.SetFloatingPosition(FloatingPosition position)
		{
			CheckDiscarded();
			// The property change is raised only when the new position differs according to
			// Equals.
			if (!_FloatingPosition.Equals(position)) {
				_FloatingPosition = position;
				OnPropertyChanged(nameof(FloatingPosition));
			}
		}

        #endregion

        #region Private methods

        private void CheckDiscarded()
		{
			if (Discarded) {
				throw new InvalidOperationException("This primary region has been discarded (removed).".NlsNeutral());
			}
		}

		private void SetFloating(bool floating)
		{
			CheckDiscarded();

			// Computed before the flag changes, so it is true only for a docked-to-floating
			// switch.
			bool hasBecomeFloated = !IsFloating && floating;

			if (_IsFloating == floating) {
				return;
			}
			if (hasBecomeFloated) {
				// OnFloating runs while the item still reports itself as docked; OnFloated runs
				// only after the region and visibility have been updated.
				OnFloating();
			}
			_IsFloating = floating;

			RegionImplementation.FloatingChanged(this);

			OnPropertyChanged(nameof(IsFloating));
			UpdateIsVisible();

			if (hasBecomeFloated) {
				OnFloated();
			}

			// Raised on every real change, so bindings read UiService again.
			OnPropertyChanged(nameof(UiService));
		}

		#endregion

		#region Others

		internal void OnRequestSaveInternal(RequestSaveReason reason, bool canCancel, ref bool cancel)
		{
			OnRequestSave(reason, canCancel, ref cancel);
		}

		internal void OnPrepareClosingInternal(CloseReason closeReason, bool canCancel, ref bool cancel)
		{
			OnPrepareClosing(closeReason, canCancel, ref cancel);
		}

		protected override void OnClosing(CloseReason closeReason)
		{
			base.OnClosing(closeReason);
			// The floating position is saved as part of closing. OnClosingInternal below calls
			// only the base class and so skips this save.
			SaveWindowPosition();
		}

		internal void OnClosingInternal(CloseReason closeReason)
		{
			base.OnClosing(closeReason);
		}

		protected override void OnClosed(CloseReason closeReason)
		{
			base.OnClosed(closeReason);
			// The reference is cleared only here, not in OnClosedInternal.
			FloatingWindow = null;
		}

		internal void OnClosedInternal(CloseReason closeReasion)
		{
			base.OnClosed(closeReasion);
		}

		protected override void OnFloating()
		{
			CheckDiscarded();
			base.OnFloating();
			RegionImplementation.PrimaryContent.OnItemFloating(this);
		}

		protected override void OnFloated()
		{
			TelemetryHelper.SendFloatedStateTelemetry(Content.GetType().Name, FloatingState.Floated, FloatingPointInTime.Switched);
			CheckDiscarded();
			// IsFloating is already true at this point, so the window is created if it does not
			// exist.
			EnsureFloatingWindow();
			base.OnFloated();
			RegionImplementation.PrimaryContent.OnItemFloated(this);
		}

		protected override void OnDocking(IPrimaryRegion region)
		{
			base.OnDocking(region);
			RegionImplementation.PrimaryContent.OnItemDocking(this, (PrimaryAreaRegionImplementation)region);
		}

		protected override void OnDocked(IPrimaryRegion region)
		{
			TelemetryHelper.SendFloatedStateTelemetry(Content.GetType().Name, FloatingState.Docked, FloatingPointInTime.Switched);
			base.OnDocked(region);

			// The floating window reference is dropped, and the main window is made visible to
			// show the newly docked item.
			FloatingWindow = null;

			RegionImplementation.PrimaryContent.EnsureMainWindowVisible();

			RegionImplementation.PrimaryContent.OnItemDocked(this, (PrimaryAreaRegionImplementation)region);
		}

		protected override void OnMoving(IPrimaryRegion region)
		{
			base.OnMoving(region);
			RegionImplementation.PrimaryContent.OnItemMoving(this, (PrimaryAreaRegionImplementation)region);
		}

		protected override void OnMoved(IPrimaryRegion region)
		{
			base.OnMoved(region);
			RegionImplementation.PrimaryContent.OnItemMoved(this, (PrimaryAreaRegionImplementation)region);
		}

		internal void EnsureFloatingWindow()
		{
			if (!IsFloating) {
				// Docked items never get a floating window.
				return;
			}
			if (FloatingWindow == null) {
				// The floating window is created over the session's main window.
				var mainWindow = ((IWindow) Region.PrimaryContent.Session.MainWindow).InternalWindow;
				FloatingWindow = new FloatingPrimaryWindow(this, mainWindow);
				// Activation events are ignored only while the window is being shown and made
				// visible, then handled again.
				FloatingWindow.IgnoreActivatedEvents = true;
				FloatingWindow.Show();
				FloatingWindow.EnsureVisible();
				FloatingWindow.IgnoreActivatedEvents = false;
			}
			// Runs even when the window already existed, so the window always shows this item's
			// current UiService.
			FloatingWindow.UpdateUiService(UiService);
		}

		internal void OnActivatingInternal()
		{
			OnActivating();
		}

		internal void OnActivatedInternal()
		{
			OnActivated();
			OnPropertyChanged(nameof(IsActive));
		}

		internal void OnDeactivatingInternal()
		{
			OnDeactivating();
		}

		internal void OnDeactivatedInternal()
		{
			OnDeactivated();
			OnPropertyChanged(nameof(IsActive));
		}

		internal void InternalDockedActiveChanged(bool isActive)
		{
			OnPropertyChanged(nameof(IsDockedActive));
		}

		internal void OnVisuallyActivatedInternal()
		{
			OnVisuallyActivated();
		}

		#endregion

		#region Helpers

		public override string ToString()
		{
			return String.Format("PrimaryAreaItem ({0}) [{1}]".NlsNeutral(), Title, Content);
		}

		#endregion

		#region IUiServiceHostInternal

		public override IUiService UiService {
			get {
				// Created lazily. If no provider or no UiServiceImplementation is available, the
				// field stays null and creation is tried again on the next read.
				if (_UiService == null) {
					InitializeUiService();
				}
				return _UiService;
			}
		}

		UiServiceImplementation _UiService;

		private void InitializeUiService()
		{
			// Prefers the floating window as provider and otherwise falls back to the main window.
			// The result is cached, so later float or dock changes do not replace it.
			IUiServiceProvider uiServiceProvider = (IUiServiceProvider)FloatingWindow ?? Session.MainWindow as IUiServiceProvider;
			if (uiServiceProvider != null) {
				var uiService = uiServiceProvider.CreateUiService() as UiServiceImplementation;
				if (uiService != null) {
					uiService.ApplicationSession = Session.ApplicationUiSession;
					uiService.ProjectSession = Session;
					_UiService = uiService;
				}
			}
		}

		#endregion
		#region Settings remember last window position

		public bool RibbonIsMinimized { get; set; } = false;

		private void SaveWindowPosition()
		{
			IRemembersLastWindowPositionInApplication remembersInApplication = Content as IRemembersLastWindowPositionInApplication;
			bool usesApplicationSetting = (remembersInApplication != null);
			var content = Content as IRemembersLastWindowPosition;
			// Without IRemembersLastWindowPosition or a setting key nothing is written, and that
			// includes the application-level setting.
			if (content == null)
				return;

			var setting = content.Setting;
			if (setting == null)
				return;

			FloatingPosition position = FloatingPosition;
			// The dictionary starts from the floating position, then adds the floating flag, the
			// region's column and row, and the ribbon state.
			var winowDict = position.SavePosition();
			winowDict.SetBoolean("IsFloating".NlsNeutral(), IsFloating);
			winowDict.SetInt32("Region.Column".NlsNeutral(), Region.Column);
			winowDict.SetInt32("Region.Row".NlsNeutral(), Region.Row);
			winowDict.SetBoolean("RibbonIsMinimized".NlsNeutral(), RibbonIsMinimized);
			Session.SetSetting<SimpleValueDictionary>(setting, winowDict);

			// Content that also remembers position at application level stores the ribbon state
			// there as well, so it applies across projects.
			if (usesApplicationSetting)
			{
				var applicationSetting = remembersInApplication.Setting;
				if (applicationSetting == null)
					return;

				var applicationDictionary = new SimpleValueDictionary();
				applicationDictionary.SetBoolean("RibbonIsMinimized".NlsNeutral(), RibbonIsMinimized);
				Session.ApplicationSession.SetSetting<SimpleValueDictionary>(applicationSetting, applicationDictionary);
			}
		}

		// Restore settings should occur before Initialize is called from ItemProxy so that IPrimaryClient.Initialize can decide what to do based on IsFloating flag.
		// Note that IRemembersLastWindowPosition.RestoreLastWindowPosition and WindowOpenOption are mutually exclusive and coexist only for backward-compatibility reasons.
		private void RestoreWindowPosition(AddPrimaryItemParameters parameters)
		{
			var remembersInApplication = parameters.Content as IRemembersLastWindowPositionInApplication;
			bool usesApplicationSetting = (remembersInApplication != null);
			// The open option decides the default: AlwaysFloating opens floating, and any other
			// option opens docked.
			if (parameters.OpenOption == WindowOpenOption.AlwaysFloating)
			{
				_IsFloating = true;
			}
			else
			{
				_IsFloating = false;
			}
			if (!parameters.RestoreLastWindowPosition)
			{
				return;
			}
			var content = parameters.Content as IRemembersLastWindowPosition;
			if (content == null)
			{
				return;
			}
			var setting = content.Setting;
			if (setting == null)
			{
				return;
			}
			// With no saved entry, the defaults above are kept.
			if (!Session.HasSetting<SimpleValueDictionary>(setting))
			{
				return;
			}
			SimpleValueDictionary savedPosition = Session.GetSetting<SimpleValueDictionary>(setting);

			// The current position serves as fallback, and the positions of windows that are
			// already floating are passed in as well.
			_FloatingPosition = FloatingPosition.FromSavedPosition(savedPosition, true, FloatingPosition, GetExistingFloatingWindowsPositions());

			if (parameters.OpenOption == WindowOpenOption.RemeberLastState)
			{
				// Only RemeberLastState takes the saved floating flag; the current value is the
				// default if the flag is missing.
				_IsFloating = savedPosition.GetBoolean("IsFloating".NlsNeutral(), IsFloating);
			}

			if (savedPosition.ContainsBoolean("RibbonIsMinimized".NlsNeutral()))
			{
				RibbonIsMinimized = savedPosition.GetBoolean("RibbonIsMinimized".NlsNeutral());
			}

			// An application-level ribbon state, when present, overrides the one read from the
			// project setting above.
			if (!usesApplicationSetting)
			{
				return;
			}
			var applicationSetting = remembersInApplication.Setting;
			var applicationDictionary = Session.ApplicationSession.GetSetting<SimpleValueDictionary>(applicationSetting);
			if (applicationDictionary.ContainsBoolean("RibbonIsMinimized".NlsNeutral()))
			{
				RibbonIsMinimized = applicationDictionary.GetBoolean("RibbonIsMinimized".NlsNeutral());
			}
		}
		#endregion
		#region Existing FloatingWindow Positions

		private List<FloatingPosition> GetExistingFloatingWindowsPositions()
		{
			// Collects the positions of every item in the main window's primary content that is
			// currently floating.
			return Session.MainWindow.PrimaryContent.Items
				.Where(pi => pi.IsFloating)
				.Select(m => m.FloatingPosition)
				.ToList();
		}

		#endregion

		#region ITextEditorHostInternal

		event EventHandler<RequestSaveEventArgs> ITextEditorHostWindow.RequestSave
		{
			// Both interface events are forwarded to the base class events, so text editor hosts
			// subscribe to the same handlers as other listeners.
			add { base.RequestSave += value; }
			remove { base.RequestSave -= value; }
		}

		event EventHandler<CloseEventArgs> ITextEditorHostWindow.Closed
		{
			add { base.Closed += value; }
			remove { base.Closed -= value; }
		}

		#endregion
	}
}
