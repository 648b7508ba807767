/*
 * Acts as the OLE in-place frame and UI window for ActiveX controls hosted in a WPF Window.
 * FromPresentationSource attaches one instance to a root visual through an attached property,
 * creating it from the HwndSource on first request. Creation hooks that source's window procedure
 * and moves the hook whenever the presentation source changes. The OLE interfaces report the
 * window handle, store the active object in an ActiveXCoordinator, forward context help, raise
 * PropertyChanged for status text, and turn EnableModeless into disabling sibling windows. Hosts
 * call the internal methods to pass state changes, accelerators and drag starts through the same
 * coordinator.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using RENVETIX.ElsaTia.Native;
using System.Diagnostics;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Ole;
using Interface = RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Interface;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	public class ActiveXWindow : ActiveXInterface, IOleWindow, IOleInPlaceUIWindow, IOleInPlaceFrame, INotifyPropertyChanged
	{
		/// <summary>
		/// Registered with owner type Window and default null, so GetActiveXWindow returning null
		/// is how FromPresentationSource tells that no instance has been attached yet.
		/// </summary>
		static ActiveXWindow() => ActiveXWindowProperty = DependencyProperty.RegisterAttached(
			StringExtensions.NlsPropertyPath("ActiveXWindow"),
			typeof(ActiveXWindow),
			typeof(Window),
			new PropertyMetadata(null));

		public static readonly DependencyProperty ActiveXWindowProperty;

		/// <summary>
		/// Captured from the HwndSource at construction and handed out by every GetWindow
		/// implementation; OnSourceChanged moves the hook but leaves this value as it was.
		/// </summary>
		private IntPtr ParentHandle;

		private readonly Window Window;

		/// <summary>
		/// Reuses the coordinator already attached to the Window if there is one, so several
		/// ActiveXWindow instances on one Window share the active object; otherwise a fresh
		/// coordinator is used.
		/// </summary>
		internal readonly ActiveXCoordinator Coordinator;

		private string _StatusText;

		public string StatusText
		{
			get
			{
				return _StatusText;
			}

			set
			{
				// The comparison is taken before assignment so PropertyChanged fires only on a
				// real change: setting "Ready" twice raises one notification, not two.
				bool changed = _StatusText != value;
				_StatusText = value;
				if (changed) OnPropertyChanged("StatusText");
			}
		}

		/// <summary>
		/// Remembers the last mode passed to the active object, so repeated
		/// ContextSensitiveHelp(true) calls reach the control only once.
		/// </summary>
		private bool InContextHelp = false;

		/// <summary>
		/// The root visual must be a Window: a null root gives ArgumentException, and any other
		/// visual type fails in the cast first.
		/// </summary>
		private ActiveXWindow(HwndSource hwndSource) : base(null)
		{
			this.Window = (Window)hwndSource.RootVisual;
			if (Window == null) throw new ArgumentException();
			Coordinator = ActiveXCoordinator.GetActiveXCoordinator(Window) ?? new ActiveXCoordinator();
			ParentHandle = hwndSource.Handle;
			hwndSource.AddHook(HwndSourceWndProc);
			// make sure to remove the hook once the source gets a new visual
			PresentationSource.AddSourceChangedHandler(Window, OnSourceChanged);
		}

		/// <summary>
		/// Only an HwndSource has a handle and a window procedure to hook, so any other
		/// PresentationSource gives InvalidOperationException.
		/// </summary>
		private static ActiveXWindow CreateFromPresentationSource(PresentationSource presentationSource)
		{
			HwndSource hwndSource = presentationSource as HwndSource;
			if (hwndSource == null) throw new InvalidOperationException();
			return new ActiveXWindow(hwndSource);
		}

		/// <summary>
		/// Maps the three OLE window interfaces this class implements to their types and returns
		/// null for any other IID.
		/// </summary>
		protected override Type GetInterfaceType(Guid iid)
		{
			if (iid == typeof(IOleWindow).GUID) return typeof(IOleWindow);
			else if (iid == typeof(IOleInPlaceUIWindow).GUID) return typeof(IOleInPlaceUIWindow);
			else if (iid == typeof(IOleInPlaceFrame).GUID) return typeof(IOleInPlaceFrame);
			else return null;
		}

		/// <summary>
		/// Either source may be null or not an HwndSource, and each side is skipped independently,
		/// so the hook ends up only on the current HwndSource.
		/// </summary>
		private void OnSourceChanged(object sender, SourceChangedEventArgs e)
		{
			HwndSource hwndSource = e.OldSource as HwndSource;
			if (hwndSource != null) hwndSource.RemoveHook(HwndSourceWndProc);

			hwndSource = e.NewSource as HwndSource;
			if (hwndSource != null) hwndSource.AddHook(HwndSourceWndProc);
		}

		/// <summary>
		/// Lazily creates one instance per root visual: the first call builds and attaches it, and
		/// later calls with the same source return that same object.
		/// </summary>
		internal static ActiveXWindow FromPresentationSource(PresentationSource presentationSource)
		{
			Contract.RequiresNotNull(presentationSource, "presentationSource");
			Visual visual = presentationSource.RootVisual;
			Debug.Assert(visual != null, "PresentationSource should have a RootVisual.".NlsNeutral());

			ActiveXWindow result = GetActiveXWindow(visual);
			if (result != null) return result;

			result = CreateFromPresentationSource(presentationSource);
			SetActiveXWindow(visual, result);
			return result;
		}

		public static ActiveXWindow GetActiveXWindow(DependencyObject obj)
		{
			return (ActiveXWindow)obj.GetValue(ActiveXWindowProperty);
		}
		public static void SetActiveXWindow(DependencyObject obj, ActiveXWindow value)
		{
			obj.SetValue(ActiveXWindowProperty, value);
		}

		/// <summary>
		/// Always returns zero and never sets handled, so WPF still processes every message
		/// normally; only WM_ACTIVATE and WM_SETFOCUS are dispatched.
		/// </summary>
		private IntPtr HwndSourceWndProc(IntPtr hwnd, int msg, IntPtr wordParam, IntPtr longParam, ref bool handled)
		{
			switch ((WindowMessage)msg)
			{
				case WindowMessage.WM_ACTIVATE: WmActivate(wordParam); break;
				case WindowMessage.WM_SETFOCUS: WmSetFocus(); break;
				case WindowMessage.WM_ACTIVATEAPP: break;
				case WindowMessage.WM_NCACTIVATE: break;
				case WindowMessage.WM_CHILDACTIVATE: break;
				case WindowMessage.WM_KILLFOCUS: break;
			}
			return IntPtr.Zero;
		}

		HRESULT IOleWindow.GetWindow(out IntPtr hwnd)
		{
			return this.Trace(Interface.IOleWindow,
				"GetWidow".NlsNeutral(),
				null,
				out hwnd,
			    (out IntPtr phwnd) =>
			    {
				    phwnd = ParentHandle;
				    return HRESULT.S_OK;
			    });
		}

		/// <summary>
		/// Forwarded only when an in-place active object is registered and the mode actually
		/// changes; S_OK is returned either way, even with no active object.
		/// </summary>
		HRESULT IOleWindow.ContextSensitiveHelp(bool fEnterMode)
		{
			return this.Trace(Interface.IOleWindow, "ContextSensitiveHelp".NlsNeutral(),
			    () => string.Format("enterMode: {0}".NlsNeutral(), fEnterMode),
			    () =>
			    {
				    if (Coordinator.InPlaceActiveObject != null)
				    {
					    if (InContextHelp != fEnterMode)
					    {
						    InContextHelp = fEnterMode;
						    Coordinator.InPlaceActiveObject.ContextSensitiveHelp(fEnterMode);
					    }
				    }
				    return HRESULT.S_OK;
			    });
		}

		/// <summary>
		/// The UI-window and frame interfaces reuse the IOleWindow implementation, so all three
		/// report the same handle and share the help state.
		/// </summary>
		HRESULT IOleInPlaceUIWindow.GetWindow(out IntPtr hwnd)
		{
			return ((IOleWindow) this).GetWindow(out hwnd);
		}

		HRESULT IOleInPlaceUIWindow.ContextSensitiveHelp(bool fEnterMode)
		{
			return ((IOleWindow) this).ContextSensitiveHelp(fEnterMode);
		}

		/// <summary>
		/// Border negotiation is declined, so controls get no toolbar space from this frame.
		/// </summary>
		HRESULT IOleInPlaceUIWindow.GetBorder(COMRECT lprectBorder)
		{
			return this.Trace(Interface.IOleInPlaceUIWindow, "GetBorder".NlsNeutral(),
				null,
				() => HRESULT.E_NOTIMPL);
		}

		HRESULT IOleInPlaceUIWindow.RequestBorderSpace(COMRECT pborderwidths)
		{
			return this.Trace(Interface.IOleInPlaceUIWindow, "RequestBorderSpace".NlsNeutral(),
				() => string.Format("borderWidths: {0}".NlsNeutral(), pborderwidths),
				() => HRESULT.E_NOTIMPL);
		}

		HRESULT IOleInPlaceUIWindow.SetBorderSpace(COMRECT pborderwidths)
		{
			return this.Trace(Interface.IOleInPlaceUIWindow, "SetBorderSpace".NlsNeutral(),
				() => string.Format("borderWidths: {0}".NlsNeutral(), pborderwidths),
				() => HRESULT.E_NOTIMPL);
		}

		/// <summary>
		/// A null active object clears the coordinator's entry, after which ContextSensitiveHelp
		/// and the internal TranslateAccelerator do nothing.
		/// </summary>
		HRESULT IOleInPlaceUIWindow.SetActiveObject(IOleInPlaceActiveObject pActiveObject, string pszObjName)
		{
			return this.Trace(Interface.IOleInPlaceUIWindow, "SetActiveObject".NlsNeutral(),
				() => string.Format("name: {0}".NlsNeutral(), pszObjName),
				() =>
				{
					Coordinator.InPlaceActiveObject = pActiveObject;
					return HRESULT.S_OK;
				});
		}

		HRESULT IOleInPlaceFrame.GetWindow(out IntPtr hwnd)
		{
			return ((IOleWindow) this).GetWindow(out hwnd);
		}

		HRESULT IOleInPlaceFrame.ContextSensitiveHelp(bool enterMode)
		{
			return ((IOleWindow) this).ContextSensitiveHelp(enterMode);
		}

		HRESULT IOleInPlaceFrame.GetBorder(COMRECT lprectBorder)
		{
			return ((IOleInPlaceUIWindow) this).GetBorder(lprectBorder);
		}

		HRESULT IOleInPlaceFrame.RequestBorderSpace(COMRECT pborderwidths)
		{
			return ((IOleInPlaceUIWindow) this).RequestBorderSpace(pborderwidths);
		}

		HRESULT IOleInPlaceFrame.SetBorderSpace(COMRECT pborderwidths)
		{
			return ((IOleInPlaceUIWindow) this).SetBorderSpace(pborderwidths);
		}

		HRESULT IOleInPlaceFrame.SetActiveObject(IOleInPlaceActiveObject activeObject, string pszObjName)
		{
			return ((IOleInPlaceUIWindow) this).SetActiveObject(activeObject, pszObjName);
		}

		/// <summary>
		/// Reports success without adding any menus, while SetMenu and RemoveMenus return
		/// E_NOTIMPL.
		/// </summary>
		HRESULT IOleInPlaceFrame.InsertMenus(IntPtr hmenuShared, OLEMENUGROUPWIDTHS menuWidths)
		{
			return this.Trace(Interface.IOleInPlaceFrame, "InsertMenus".NlsNeutral(),
				() => string.Format("menuWidths: {0}".NlsNeutral(), menuWidths),
				() => HRESULT.S_OK);
		}

		HRESULT IOleInPlaceFrame.SetMenu(IntPtr hmenuShared, IntPtr holemenu, IntPtr hwndActiveObject)
		{
			return this.Trace(Interface.IOleInPlaceFrame, "SetMenu".NlsNeutral(),
				null,
				() => HRESULT.E_NOTIMPL);
		}

		HRESULT IOleInPlaceFrame.RemoveMenus(IntPtr hmenuShared)
		{
			return this.Trace(Interface.IOleInPlaceFrame, "RemoveMenus".NlsNeutral(),
				null,
				() => HRESULT.E_NOTIMPL);
		}

		/// <summary>
		/// Routes the control's text through the StatusText setter, so bound WPF elements are
		/// notified only when it differs.
		/// </summary>
		HRESULT IOleInPlaceFrame.SetStatusText(string pszStatusText)
		{
			return this.Trace(Interface.IOleInPlaceFrame, "SetStatusText".NlsNeutral(),
				() => string.Format("statusText: {0}".NlsNeutral(), pszStatusText),
				() =>
				{
					StatusText = pszStatusText;
					return HRESULT.S_OK;
				});
		}

		/// <summary>
		/// The flag is negated: EnableModeless(false) disables the sibling windows and true enables
		/// them again.
		/// </summary>
		HRESULT IOleInPlaceFrame.EnableModeless(bool enable)
		{
			return this.Trace(Interface.IOleInPlaceFrame, "EnableModeless".NlsNeutral(),
				() => string.Format("enable: {0}".NlsNeutral(), enable),
				() =>
				{
					Coordinator.DisableSiblingWindows(Window, !enable);
					return HRESULT.S_OK;
				});
		}

		HRESULT IOleInPlaceFrame.TranslateAccelerator(ref MSG lpmsg, short wID)
		{
			// A ref parameter cannot be captured by a lambda, so the message is copied for the
			// trace formatter; S_FALSE tells the control the frame did not handle the key.
			var msg = lpmsg;
			return this.Trace(Interface.IOleInPlaceFrame, "TranslateAccelerator".NlsNeutral(),
				() => string.Format("msg: {0}, id: {1}".NlsNeutral(), msg, wID),
				() => HRESULT.S_FALSE);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		internal void OnActiveXStateChanged(ActiveXHost site, ActiveXState oldState, ActiveXState newState)
		{
			Coordinator.OnActiveXStateChanged(site, oldState, newState);
		}

		/// <summary>
		/// Forwards the message to the active control; true only when the control returns S_OK, and
		/// false when no active object is registered.
		/// </summary>
		internal bool TranslateAccelerator(ActiveXHost site, ref MSG msg, ModifierKeys modifiers)
		{
			if (Coordinator.InPlaceActiveObject == null) return false;
			return Coordinator.InPlaceActiveObject.TranslateAccelerator(ref msg) == HRESULT.S_OK;
		}

		/// <summary>
		/// Like OnActiveXStateChanged, this passes host events to the shared coordinator without
		/// changing any state here.
		/// </summary>
		internal void OnDragStart(ActiveXHost site)
		{
			Coordinator.OnDragStart(site);
		}

		private void WmSetFocus()
		{
		}

		private void WmActivate(IntPtr wordParam)
		{
		}
	}
}
