/*
 * Runs a stack of modal dialogs embedded in one window and coordinates the other windows of the
 * same session while any dialog is open. When a dialog opens, the layer shows a dimmed background
 * and binds the backgrounds of sibling windows to its own opacity. After the fade-in it hides
 * floating windows that are not owners of this one, then restores them once the stack is empty.
 * ShowDialog blocks in a nested dispatcher frame while user input in the related windows is
 * disabled. The hidden and disabled window lists are kept on the main window's layer, so every
 * layer in a project session shares one record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Threading;
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Resources;
using static RENVETIX.ElsaTia.Common.CollectionExtensions;
using Window = System.Windows.Window;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

sealed class EmbeddedDialogLayer : EmbeddedDialogLayerBase<EmbeddedDialog> {
	/// <summary>
	/// Defaults to Hidden, so no background shows until a dialog opens.
	/// </summary>
	public static readonly DependencyProperty BackgroundVisibilityProperty = DependencyProperty.Register(
		nameof(BackgroundVisibility), typeof(Visibility), typeof(EmbeddedDialogLayer), new PropertyMetadata(Visibility.Hidden)
	);
	public Visibility BackgroundVisibility {
		get { return (Visibility)GetValue(BackgroundVisibilityProperty); }
		set { SetValue(BackgroundVisibilityProperty, value); }
	}

	public static readonly DependencyProperty BackgroundOpacityProperty = DependencyProperty.Register(
		nameof(BackgroundOpacity), typeof(double), typeof(EmbeddedDialogLayer), new PropertyMetadata(0d)
	);
	public double BackgroundOpacity {
		get { return (double)GetValue(BackgroundOpacityProperty); }
		set { SetValue(BackgroundOpacityProperty, value); }
	}

	/// <summary>
	/// Only the main window's layer holds this. It stays null while no windows are hidden, and
	/// HideSiblingWindows does nothing while it is set.
	/// </summary>
	Window[] HiddenSiblingWindows;
	UiServiceImplementation[] DisabledSiblings;

	/// <summary>
	/// The action is wrapped in the private BringWindowToFront event, which is raised after a
	/// dialog opens and after hidden windows are shown again.
	/// </summary>
	public EmbeddedDialogLayer(Action bringWindowToFrontAction) {
		Contract.RequiresNotNull(bringWindowToFrontAction, nameof(bringWindowToFrontAction));

		BringWindowToFront += delegate {
			bringWindowToFrontAction();
		};
	}

	/// <summary>
	/// Blocks until the site's dispatcher frame ends. The finally block hands each service's
	/// returned callback the stack depth, even if the frame throws.
	/// </summary>
	protected override void ShowDialog(DialogSite site) {
		var intendedAsyncActions = new List<Action<int>>();
		try {
			// This service, the main window and the owners are all included, so the window hosting
			// the dialog also has its input disabled.
			foreach (var uiService in GetSiblingServices(includeMain: true, excludeThis: false, excludeOwners: false)) {
				var intendedAsyncAction = uiService.DisableUserInput(DialogStackDepth);
				if (intendedAsyncAction != null) intendedAsyncActions.Add(intendedAsyncAction);
			}
			ComponentDispatcher.PushModal();
			try {
				Dispatcher.PushFrame(site.DispatcherFrame);
			} finally {
				ComponentDispatcher.PopModal();
			}
		} finally {
			foreach (var intendedAsyncAction in intendedAsyncActions) intendedAsyncAction(DialogStackDepth);
		}
	}

	internal string GetHelpTopic() => (DialogStack.PeekOrNil() as IItemWithHelp)?.GetHelpTopic();

	/// <summary>
	/// Setting DialogResult to false cancels only the top dialog, and only if it allows an implicit
	/// cancel; a click with an empty stack is ignored.
	/// </summary>
	internal void ClickedOnBackground() {
		if (DialogStack.Count == 0) return;
		var site = DialogStack.Peek();
		if (site.Dialog.AllowImplicitCancel) site.Dialog.DialogResult = false;
	}

	event EventHandler BringWindowToFront;

	protected override void OnDialogOpening(DialogSite site, TimeSpan fadeInDelay, Duration fadeInDuration) {
		base.OnDialogOpening(site, fadeInDelay, fadeInDuration);
		UiService?.OnEmbeddedDialogOpening(this, site, fadeInDelay, fadeInDuration);

		SetBackground();
		DisableSiblingWindows();
		// Focus is set here and again in OnDialogOpened, because hiding sibling windows in between
		// can move focus.
		site.Dialog.Focus();
	}

	protected override void OnDialogOpened(DialogSite site) {
		base.OnDialogOpened(site);
		UiService?.OnEmbeddedDialogOpened(this, site);

		HideSiblingWindows();
		BringWindowToFront?.Invoke(this, EventArgs.Empty);

		site.Dialog.Focus();
	}

	protected override void OnDialogClosing(DialogSite site, Duration fadeOutDuration) {
		base.OnDialogClosing(site, fadeOutDuration);
		UiService?.OnEmbeddedDialogClosing(this, site, fadeOutDuration);
	}

	protected override void OnDialogClosed(DialogSite site) {
		{
			// Dialogs stacked above the closing one are closed first, top down. The site is popped
			// only if it was actually found on the stack.
			var parent = DialogStack.PeekOrNil();
			while (parent != null && parent != site) {
				parent.Dialog.CloseDialog();
				parent = DialogStack.PeekOrNil();
			}
			if (parent == site) DialogStack.Pop();
		}
		SetBackground();

		base.OnDialogClosed(site);
		UiService?.OnEmbeddedDialogClosed(this, site);

		// Siblings are restored only when the last dialog closes; otherwise focus goes to the new
		// top dialog.
		if (DialogStack.Count == 0) {
			ShowSiblingWindows();
			EnableSiblingWindows();
		} else {
			DialogStack.Peek().Dialog.Focus();
		}
	}

	protected override void RepositionDialogs() {
		var current = DialogStack.PeekOrNil();
		foreach (var site in DialogStack) {
			// Dialogs below the top one are disabled and the top one is enabled before they are repositioned.
			site.Dialog.IsEnabled = site == current;
		}
		base.RepositionDialogs();
	}

	/// <summary>
	/// With dialogs open, the background opacity follows the Opacity of the dialog at index 0, so
	/// it fades in and out with that dialog.
	/// </summary>
	void SetBackground() {
		if (DialogStack.Count == 0) {
			BackgroundVisibility = Visibility.Hidden;
			BindingOperations.ClearBinding(this, BackgroundOpacityProperty);
			ShowSiblingWindows();
		} else {
			BackgroundVisibility = Visibility.Visible;
			var site = DialogStack[0];
			this.Bind(BackgroundOpacityProperty, site.Dialog, source => source.Opacity);
		}
	}

	ApplicationUiSession ApplicationUiSession => UiService?.ApplicationSession;
	ProjectUiSession ProjectUiSession => UiService?.ProjectSession;

	/// <summary>
	/// The z-order sort puts the topmost window first, and Reverse turns that bottom to top.
	/// ShowSiblingWindows later shows them in that stored order, starting from the bottom.
	/// </summary>
	void HideSiblingWindows() {
		if (ProjectUiSession == null) return;
		var mainWindow = (UiServiceImplementation)ProjectUiSession.MainWindow.UiService;
		if (mainWindow.DialogLayer.HiddenSiblingWindows != null) return;
		// The main window is left out, and so are this window and its owner chain, so the window
		// showing the dialog and the windows it depends on stay visible.
		var hide = SortWindowsTopToBottom(GetSiblingServices(includeMain: false, excludeThis: true, excludeOwners: true).Select(uiService => uiService.Window)).ToArray();
		Array.Reverse(hide);
		foreach (var win in hide) {
			win.Hide();
		}
		mainWindow.DialogLayer.HiddenSiblingWindows = hide;
	}

	/// <summary>
	/// Without a project session, only the welcome window's service is returned and excludeThis is
	/// ignored. Otherwise the set starts with the floating primary and auxiliary windows plus,
	/// optionally, the main window.
	/// </summary>
	UiServiceImplementation[] GetSiblingServices(bool includeMain, bool excludeThis, bool excludeOwners) {
		if (ProjectUiSession == null) {
			var welcome = ApplicationUiSession?.WelcomeWindow;
			if (welcome == null) return Array.Empty<UiServiceImplementation>();
			return new[] { (UiServiceImplementation)welcome.UiService };
		}

		var main = ProjectUiSession?.MainWindowOrNull;
		if (main == null) return Array.Empty<UiServiceImplementation>();
		
		var allWindows = new HashSet<Window>();
		allWindows.AddRange(main.PrimaryContent.Items.Where(item => item.IsFloating).Select(item => ((PrimaryAreaItemImplementation)item).FloatingWindow).ExceptNulls());
		allWindows.AddRange(main.AuxiliaryContent.Items.Where(item => item.IsFloating).Select(item => ((AuxiliaryAreaItemImplementation)item).FloatingWindow).ExceptNulls());
		if (includeMain) {
			var win = ((UiServiceImplementation)main.UiService)?.Window;
			if (win != null) allWindows.Add(win);
		}

		int count;
		// Adds owned windows that host a UI service until a pass adds nothing, so owners of owners
		// are reached at any depth.
		do {
			count = allWindows.Count;
			foreach (var owner in allWindows.ToArray()) {
				foreach (Window owned in owner.OwnedWindows) {
					if (owned is IUiServiceHost) allWindows.Add(owned);
				}
			}
		} while (allWindows.Count != count);

		var info = new List<UiServiceImplementation>(allWindows.Select(win => (UiServiceImplementation)(win as IUiServiceHost)?.UiService).ExceptNulls());

		// Removes this layer's service. With excludeOwners it then walks up the Owner chain,
		// removing each owner found in the set. For example, a dialog in floating window F owned
		// by the main window M removes F and then M, but only when M was included.
		if (excludeThis) {
			var uiService = info.FirstOrDefault(uiService => uiService.DialogLayer == this);
			while (uiService != null) {
				info.Remove(uiService);
				var owner = uiService.Window.Owner;
				if (excludeOwners && allWindows.Contains(owner)) {
					uiService = info.FirstOrDefault(uiService => uiService.Window == owner);
				} else {
					uiService = null;
				}
			}
		}

		return info.ToArray();
	}

	/// <summary>
	/// The showing is skipped, and the stored list kept, once the session has reached
	/// Saving_Archive or a later state.
	/// </summary>
	void ShowSiblingWindows() {
		if (ProjectUiSession == null) return;
		if (ProjectUiSession.MainWindowOrNull == null) return;
		var mainWindow = (UiServiceImplementation)ProjectUiSession.MainWindow.UiService;
		if (mainWindow.DialogLayer.HiddenSiblingWindows == null) return;
		if (ProjectUiSession.State >= ElsaTia.Model.Core.Session.SessionState.Saving_Archive) return;
		foreach (var win in mainWindow.DialogLayer.HiddenSiblingWindows) {
			try {
				var oldState = win.ShowActivated;
				try {
					// ShowActivated is turned off for the call and then restored, so showing these
					// windows does not take activation from the dialog window.
					win.ShowActivated = false;
					win.Show();
				} finally {
					win.ShowActivated = oldState;
				}
			} catch (InvalidOperationException) {
				//Window disposed
			}
		}
		Dispatcher.CurrentDispatcher.Invoke(delegate { }, DispatcherPriority.Normal); //Try to avoid app losing focus after shutting down
		mainWindow.DialogLayer.HiddenSiblingWindows = null;
		BringWindowToFront?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// GetTopWindow(0) followed by GW_HWNDNEXT walks the desktop's top-level windows from the top
	/// of the z-order down. Windows without an HwndSource have no handle and are dropped.
	/// </summary>
	static IEnumerable<Window> SortWindowsTopToBottom(IEnumerable<Window> unsorted) {
		var byHandle = unsorted
			.Select(win => new { Window = win, Hwnd = PresentationSource.FromVisual(win) is HwndSource source ? source.Handle : IntPtr.Zero })
			.Where(data => data.Hwnd != IntPtr.Zero)
			.ToDictionary(data => data.Hwnd, data => data.Window);

		nint hWnd = NativeApi.GetTopWindow(IntPtr.Zero);
		while (hWnd != IntPtr.Zero) {
			if (byHandle.ContainsKey(hWnd)) yield return byHandle[hWnd];
			hWnd = NativeApi.GetWindow(hWnd, GetWindowCmd.GW_HWNDNEXT);
		}
	}

	void DisableSiblingWindows() {
		if (ProjectUiSession == null) return;
		var siblings = GetSiblingServices(includeMain: true, excludeThis: true, excludeOwners: false);
		foreach (var sibling in siblings) {
			sibling.DialogLayer.BackgroundVisibility = Visibility.Visible;
			// Each sibling's opacity is bound to this layer's BackgroundOpacity, which in turn
			// follows the dialog's opacity, so all the backgrounds fade together.
			sibling.DialogLayer.Bind(BackgroundOpacityProperty, this, source => source.BackgroundOpacity);
		}
		((UiServiceImplementation)ProjectUiSession.MainWindow.UiService).DialogLayer.DisabledSiblings = siblings;
	}

	/// <summary>
	/// SetBackground on each sibling replaces the borrowed binding. A sibling with no dialogs of
	/// its own hides its background; one with open dialogs binds to its own dialog again.
	/// </summary>
	void EnableSiblingWindows() {
		if (ProjectUiSession == null) return;
		if (ProjectUiSession.MainWindowOrNull == null) return;
		var mainWindow = (UiServiceImplementation)ProjectUiSession.MainWindow.UiService;
		if (mainWindow.DialogLayer.DisabledSiblings == null) return;
		foreach (var sibling in mainWindow.DialogLayer.DisabledSiblings) {
			sibling.DialogLayer.SetBackground(); //Clear binding
		}
		mainWindow.DialogLayer.DisabledSiblings = null;
	}

	/// <summary>
	/// Only windows that were enabled when this was created are recorded, so Dispose never enables
	/// a window that was already disabled. Exceptions from setting IsEnabled are swallowed both
	/// ways.
	/// </summary>
	class DisabledSiblingWindows : IDisposable {
		readonly Window[] WindowsToEnable;
		public DisabledSiblingWindows(UiServiceImplementation[] services) {
			var winsToEnable = new List<Window>();
			foreach (var sib in services) {
				var win = sib.Window;
				if (win != null && win.IsEnabled) {
					winsToEnable.Add(win);
					try { win.IsEnabled = false; } catch (Exception) { }
				}
			}
			WindowsToEnable = winsToEnable.ToArray();
		}
		public void Dispose() {
			foreach (var win in WindowsToEnable) {
				try { win.IsEnabled = true; } catch (Exception) { }
			}
		}
	}

	internal void OnWindowClosed() {
		ShowSiblingWindows();
		EnableSiblingWindows();
	}

	/// <summary>
	/// Returns false when no dialog is open; otherwise the top dialog decides the result.
	/// </summary>
	internal bool OnWindowClosing() {
		var topmostDialog = DialogStack.PeekOrNil();
		if (topmostDialog == null) return false;
		return topmostDialog.Dialog.OnWindowClosing();
	}

	/// <summary>
	/// includeThis is inverted into excludeThis, and owners are never excluded.
	/// </summary>
	internal IDisposable DisableWindows(bool includeThis) {
		return new DisabledSiblingWindows(GetSiblingServices(includeMain: true, excludeThis: !includeThis, excludeOwners: false));
	}

	internal FrameworkElement DisablableContentElement { get; set; }

}
