/*
 * Coordinates the ActiveX hosts of one WPF window, and an instance is reached from its Window
 * through an attached property. It keeps weak references to hosts that are in-place active, the
 * current UI-active site, and the windows that ask for the owner to be disabled. A static
 * constructor registers keyboard focus handlers for all UIElements, so each focus change updates
 * one static last-focused host shared by all coordinators and demotes the previous host to
 * in-place active. ProhibitUiActiveSites demotes UI-active hosts and hides the window of every
 * tracked host.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Linq;

using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	public class ActiveXCoordinator : INotifyPropertyChanged
	{
		internal IOleInPlaceActiveObject InPlaceActiveObject;

		#region ------------ Attached property: ActiveXCoordinator ------------
		/// <summary>
		/// Registered with Window as owner type and no change callback, so storing a coordinator on
		/// a window has no side effects.
		/// </summary>
		public static readonly DependencyProperty ActiveXCoordinatorProperty =
			DependencyProperty.RegisterAttached(
				"ActiveXCoordinator".NlsNeutral(),
				typeof(ActiveXCoordinator),
				typeof(Window),
				new PropertyMetadata((PropertyChangedCallback)null)
			);

		public static ActiveXCoordinator GetActiveXCoordinator(DependencyObject obj)
		{
			return (ActiveXCoordinator) obj.GetValue(ActiveXCoordinatorProperty);
		}

		public static void SetActiveXCoordinator(
			DependencyObject obj, ActiveXCoordinator value)
		{
			obj.SetValue(ActiveXCoordinatorProperty, value);
		}
		#endregion

		#region ------------ INotifyPropertyChanged implementation ------------

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region ------------ UiActiveSite ------------

		private ActiveXHost _UiActiveSite;
		public ActiveXHost UiActiveSite
		{
			get { return _UiActiveSite; }
			internal set
			{
				// Reference equality: assigning the current site again runs neither the hook nor
				// the notification.
				if (_UiActiveSite == value)
					return;

				var oldSite = _UiActiveSite;
				_UiActiveSite = value;

				// The backing field is already updated, so the hook and PropertyChanged listeners
				// both read the new site.
				OnUiActiveSiteChanged(oldSite, value);
				OnPropertyChanged("UiActiveSite");
			}
		}

		protected virtual void OnUiActiveSiteChanged(ActiveXHost oldSite, ActiveXHost newSite)
		{
		}

		#endregion

		#region ------------ OnActiveXStateChanged ------------

		/// <summary>
		/// Weak references keep tracking from holding hosts alive; collected entries are dropped on
		/// deactivation and in ProhibitUiActiveSites.
		/// </summary>
		private readonly System.Collections.Generic.List<WeakReference<ActiveXHost>>
			InPlaceActiveHosts = new System.Collections.Generic.List<WeakReference<ActiveXHost>>();

		internal void OnActiveXStateChanged(ActiveXHost site, ActiveXState oldState, ActiveXState newState)
		{
			// Only a crossing of the InPlaceActive boundary counts; a change between two states on
			// the same side of it leaves the list untouched.
			if (newState < ActiveXState.InPlaceActive && !(oldState < ActiveXState.InPlaceActive))
			{
				lock (InPlaceActiveHosts)
				{
					// The same pass also drops entries whose host has been collected.
					InPlaceActiveHosts.RemoveAll(wr =>
						wr.GetTarget() == site || wr.GetTarget() == null);
				}
			}
			else if (newState >= ActiveXState.InPlaceActive && oldState < ActiveXState.InPlaceActive)
			{
				lock (InPlaceActiveHosts)
				{
					// Keeps at most one entry per host, even if activation is reported twice.
					if (!InPlaceActiveHosts.Any(wr => wr.GetTarget() == site))
						InPlaceActiveHosts.Add(new WeakReference<ActiveXHost>(site));
				}
			}
		}

		private void PurgeInPlaceActiveHostsTable()
		{
			lock (InPlaceActiveHosts)
			{ InPlaceActiveHosts.RemoveAll(wr => wr.GetTarget() == null); }
		}

		#endregion

		#region ------------ OnDragStart ------------

		protected internal virtual void OnDragStart(ActiveXHost site)
		{
		}

		#endregion

		#region ------------ ctor() ------------

		static ActiveXCoordinator()
		{
			RegisterFocusEventHandlers();
		}

		#endregion

		#region ------------ Pseudo-Modal Windows disablement ------------

		private readonly System.Collections.Generic.List<Window>
			DisablingWindows = new System.Collections.Generic.List<Window>();
		/// <summary>
		/// DisablingWindows acts as a set: with two windows disabling and one re-enabling,
		/// DisableWindow stays true; removing an unknown window just recomputes.
		/// </summary>
		internal void DisableSiblingWindows(Window window, bool disable)
		{
			if (disable)
			{
				if (!DisablingWindows.Contains(window))
					DisablingWindows.Add(window);
			}
			else { DisablingWindows.Remove(window); }

			DisableWindow = DisablingWindows.Count != 0;
		}

		private bool _DisableWindow;
		public bool DisableWindow
		{
			get { return _DisableWindow; }
			set
			{
				// The value is stored even when unchanged; only a real change raises
				// PropertyChanged.
				var doNotify = (_DisableWindow != value);
				_DisableWindow = value;
				if (doNotify)
					OnPropertyChanged("DisableWindow");
			}
		}
		#endregion

		#region ------------ Focus management ------------

		private static void RegisterFocusEventHandlers()
		{
			// The last argument makes the handlers run even for focus events already marked
			// handled.
			EventManager.RegisterClassHandler(typeof(UIElement),
				Keyboard.GotKeyboardFocusEvent,
				new KeyboardFocusChangedEventHandler(OnGotKeyboardFocus), true);

			EventManager.RegisterClassHandler(typeof(UIElement),
				Keyboard.LostKeyboardFocusEvent,
				new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus), true);
		}

		static void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			OnChangingKeyboardFocus(sender, e);
		}

		static void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			OnChangingKeyboardFocus(sender, e);
		}

		static void OnChangingKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// With a non-null new focus, the new element decides; for example, focus moving from
			// host A to a TextBox yields null here, so A is demoted. A null new focus falls back
			// to the old element.
			if (IsAnotherElementGettingFocus(e.NewFocus))
				SetLastFocusedActiveXHost(e.NewFocus as ActiveXHost, true, e.NewFocus);
			else if (IsAnotherElementGettingFocus(e.OldFocus))
				SetLastFocusedActiveXHost(e.OldFocus as ActiveXHost, true, e.NewFocus);
		}

		/// <summary>
		/// Only null counts as no element; any non-null element returns true.
		/// </summary>
		static bool IsAnotherElementGettingFocus(IInputElement elem)
		{
			if (elem == null)
				return false;

			return true;
		}

		/// <summary>
		/// Static state shared by all coordinators; a repeated value is a no-op. Keyboard-driven
		/// changes add ForceDeactivation to the demotion.
		/// </summary>
		internal static void SetLastFocusedActiveXHost(ActiveXHost value, bool dueToKeyboardFocus, object itemGettingFocus)
		{
			var previousHost = _LastFocusedActiveXHost;
			if (value == previousHost)
				return;
			_LastFocusedActiveXHost = value;

			if (previousHost != null)
			{
				previousHost.TransitionDownTo(ActiveXState.InPlaceActive,
					ActiveXHost.TransitionMode.NormalEnsureState | 
						(dueToKeyboardFocus ? ActiveXHost.TransitionMode.ForceDeactivation : 0),
					string.Format("Lost keyboard focus to {0}".NlsNeutral(), itemGettingFocus));
			}
		}

		private static ActiveXHost _LastFocusedActiveXHost;
		public static ActiveXHost LastFocusedActiveXHost { get { return _LastFocusedActiveXHost; } }

		#endregion

		#region ------------ Control management ------------

		/// <summary>
		/// Set by ProhibitUiActiveSites and cleared only by AllowUiActiveSites.
		/// </summary>
		internal bool ProhibitUiActiveState { get; private set; }

		public void AllowUiActiveSites()
		{
			ProhibitUiActiveState = false;
		}

		public void ProhibitUiActiveSites()
		{
			ProhibitUiActiveState = true;

			var uiActiveSite = UiActiveSite;

			if (uiActiveSite != null)
				uiActiveSite.TransitionDownTo(ActiveXState.InPlaceActive,
					ActiveXHost.TransitionMode.NormalEnsureState, 
					"Prohibited UI-Active Sites".NlsNeutral());

			// Cleared after the demotion so OnUiActiveSiteChanged receives the demoted site as the
			// old value.
			UiActiveSite = null;

			lock (InPlaceActiveHosts)
			{
				bool foundNull = false;
				// Iterates a snapshot because the lock is reentrant, so calls made on this thread
				// inside the loop could change the list.
				foreach (var wr in InPlaceActiveHosts.ToArray())
				{
					var site = wr.GetTarget();
					if (site == null)
					{
						foundNull = true;
						continue;
					}

					if (site.ActiveXState == ActiveXState.UIActive)
						site.TransitionDownTo(ActiveXState.InPlaceActive,
							ActiveXHost.TransitionMode.NormalEnsureState,
							"Prohibited UI-Active Sites".NlsNeutral());
					// Hides every live tracked host, including ones that were never UI-active.
					NativeApi.ShowWindow(site.AxWindowHandle.Handle, SW.HIDE);
				}

				// Purges only when a collected entry was seen during the loop.
				if (foundNull)
					PurgeInPlaceActiveHostsTable();
			}
		}

		#endregion
	}
}
