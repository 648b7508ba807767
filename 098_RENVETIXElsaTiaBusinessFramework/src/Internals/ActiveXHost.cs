// Stand-in: hosting a native ActiveX control (the HTML document engine) is a Windows-only service
// that no package offers. This host is the plainest that lets the HTML controls run: a plain child
// window, the ActiveX states that the site and the coordinator drive, and the scaling between
// device pixels and layout units. It creates no native control itself; an object attached through
// AttachInterfaces is kept and handed to the site and the coordinator.
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Interop;
	using System.Windows.Media;
	using ElsaTia.Com;
	using ElsaTia.Com.Ole;
	using ElsaTia.Native;
	using NLog;

	/// <summary>
	/// Hosts an ActiveX control in a child window of the WPF element tree and follows its states
	/// (<see cref="Internals.ActiveXState"/>).
	/// </summary>
	public abstract class ActiveXHost : HwndHost, AmbientProperties.IAmbientPropertiesHost
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// How a state transition is carried out.
		/// </summary>
		[Flags]
		public enum TransitionMode
		{
			/// <summary>The state is changed at once.</summary>
			NormalEnsureState = 0,

			/// <summary>The state is changed later, on the dispatcher.</summary>
			AsyncEnsureState = 1,

			/// <summary>A deactivation is carried out even while the control holds the focus.</summary>
			ForceDeactivation = 2
		}

		/// <summary>
		/// Why the view of the control is drawn again.
		/// </summary>
		public enum InvalidateOleViewReason
		{
			OnViewChange,
			HorizontalScroll,
			VerticalScroll
		}

		/// <summary>
		/// The message passed to a transition that no window message started.
		/// </summary>
		public static readonly MSG NoMsg = default(MSG);

		private HwndSource ChildWindow;

		protected ActiveXHost()
		{
			AmbientProperties = new AmbientProperties(this);
			LayoutUpdated += OnLayoutUpdated;
		}

		#region States

		/// <summary>
		/// The state the control is in.
		/// </summary>
		public ActiveXState ActiveXState { get; private set; } = ActiveXState.Passive;

		/// <summary>
		/// Sets the state, tells the window's coordinator and <see cref="OnActiveXStateChange"/>.
		/// </summary>
		public void SetActiveXState(ActiveXState value, string reason)
		{
			var oldState = ActiveXState;
			if (oldState == value)
				return;

			Log.Trace("ActiveX state {0} -> {1}: {2}", oldState, value, reason);
			ActiveXState = value;
			ActiveXWindow?.OnActiveXStateChanged(this, oldState, value);
			OnActiveXStateChange(oldState, value);
		}

		/// <summary>
		/// Called after the state changed.
		/// </summary>
		internal virtual void OnActiveXStateChange(ActiveXState oldState, ActiveXState newState)
		{
		}

		/// <summary>
		/// Raises the state to <paramref name="state"/>. Without a control nothing goes beyond
		/// <see cref="Internals.ActiveXState.Running"/>.
		/// </summary>
		internal void TransitionUpTo(ActiveXState state, TransitionMode mode, string reason, MSG msg)
		{
			if ((mode & TransitionMode.AsyncEnsureState) != 0)
			{
				Dispatcher.InvokeAsync(() => TransitionUpTo(state, mode & ~TransitionMode.AsyncEnsureState, reason, msg));
				return;
			}

			if (AxInstance == null || IsDisposed || IsDisposing || ActiveXState >= state)
				return;

			SetActiveXState(state, reason);
		}

		/// <summary>
		/// Lowers the state to <paramref name="state"/>.
		/// </summary>
		internal void TransitionDownTo(ActiveXState state, TransitionMode mode, string reason)
		{
			if ((mode & TransitionMode.AsyncEnsureState) != 0)
			{
				Dispatcher.InvokeAsync(() => TransitionDownTo(state, mode & ~TransitionMode.AsyncEnsureState, reason));
				return;
			}

			if (ActiveXState <= state)
				return;

			if (ActiveXState >= ActiveXState.InPlaceActive && state < ActiveXState.InPlaceActive)
				AxOleInPlaceObject?.InPlaceDeactivate();
			else if (ActiveXState == ActiveXState.UIActive && state < ActiveXState.UIActive)
				AxOleInPlaceObject?.UIDeactivate();

			SetActiveXState(state, reason);
		}

		#endregion

		#region The control

		/// <summary>
		/// The control, once attached.
		/// </summary>
		public object AxInstance { get; private set; }

		/// <summary>
		/// The in-place interface of the control, once attached.
		/// </summary>
		public IOleInPlaceObject AxOleInPlaceObject { get; private set; }

		/// <summary>
		/// The window of the control.
		/// </summary>
		public HandleRef AxWindowHandle { get; private set; }

		/// <summary>
		/// The ambient properties the control reads from its site.
		/// </summary>
		public AmbientProperties AmbientProperties { get; }

		/// <summary>
		/// The frame window of the top-level window that holds this host; null while the host is not
		/// shown.
		/// </summary>
		public ActiveXWindow ActiveXWindow
		{
			get
			{
				var source = PresentationSource.FromVisual(this);
				return source == null ? null : ActiveXWindow.FromPresentationSource(source);
			}
		}

		/// <summary>
		/// The window that the control's window is a child of.
		/// </summary>
		public IntPtr ParentHandle => Handle;

		/// <summary>
		/// The control's rectangle in the parent window, in device pixels.
		/// </summary>
		public COMRECT Bounds => new COMRECT(0, 0, (int)ScaleToControlX(ActualWidth).Round(), (int)ScaleToControlY(ActualHeight).Round());

		/// <summary>
		/// Keeps the control and its in-place interface.
		/// </summary>
		internal virtual void AttachInterfaces(object nativeActiveXObject)
		{
			AxInstance = nativeActiveXObject;
			AxOleInPlaceObject = nativeActiveXObject as IOleInPlaceObject;
		}

		/// <summary>
		/// Drops the control and its interfaces.
		/// </summary>
		internal virtual void DetachInterfaces()
		{
			AxOleInPlaceObject = null;
			AxInstance = null;
		}

		/// <summary>
		/// Keeps the window that the control created.
		/// </summary>
		public void AttachWindow(IntPtr hwnd)
		{
			AxWindowHandle = new HandleRef(this, hwnd);
		}

		IOleControl AmbientProperties.IAmbientPropertiesHost.ActiveXControl => AxInstance as IOleControl;

		void AmbientProperties.IAmbientPropertiesHost.OnAmbientPropertyChanged(int dispId, string propertyName)
		{
			(AxInstance as IOleControl)?.OnAmbientPropertyChange(dispId);
		}

		#endregion

		#region Calls from the site

		/// <summary>
		/// Draws the control's view again.
		/// </summary>
		public void InvalidateOleView(InvalidateOleViewReason reason)
		{
			InvalidateVisual();
		}

		/// <summary>
		/// The control asks for another rectangle; the host keeps its own layout.
		/// </summary>
		public HRESULT OnActiveXRectChange(COMRECT lprcPosRect)
		{
			return HRESULT.S_OK;
		}

		/// <summary>
		/// A property of the control changed.
		/// </summary>
		public virtual void OnDocumentPropertyChanged(int dispid)
		{
		}

		public void OnInPlaceActivate()
		{
			SetActiveXState(ActiveXState.InPlaceActive, nameof(OnInPlaceActivate));
		}

		public bool OnUIActivate()
		{
			SetActiveXState(ActiveXState.UIActive, nameof(OnUIActivate));
			return true;
		}

		public void OnUIDeactivate(bool undoable)
		{
			SetActiveXState(ActiveXState.InPlaceActive, nameof(OnUIDeactivate));
		}

		public void OnInPlaceDeactivate()
		{
			SetActiveXState(ActiveXState.Running, nameof(OnInPlaceDeactivate));
		}

		/// <summary>
		/// The control got or lost the focus; a host that gets it becomes the last focused one.
		/// </summary>
		public void OleOnFocus(bool gotFocus)
		{
			if (gotFocus)
				ActiveXCoordinator.SetLastFocusedActiveXHost(this, false, this);
		}

		#endregion

		#region Scaling

		private DpiScale Dpi => VisualTreeHelper.GetDpi(this);

		/// <summary>Layout units to device pixels, horizontally.</summary>
		internal double ScaleToControlX(double value) => value * Dpi.DpiScaleX;

		/// <summary>Layout units to device pixels, vertically.</summary>
		internal double ScaleToControlY(double value) => value * Dpi.DpiScaleY;

		/// <summary>Device pixels to layout units, horizontally.</summary>
		internal double ScaleFromControlX(double value) => value / Dpi.DpiScaleX;

		/// <summary>Device pixels to layout units, vertically.</summary>
		internal double ScaleFromControlY(double value) => value / Dpi.DpiScaleY;

		/// <summary>Layout units to device pixels.</summary>
		internal Matrix ScaleToMatrix => new Matrix(Dpi.DpiScaleX, 0, 0, Dpi.DpiScaleY, 0, 0);

		/// <summary>
		/// The size of the control in device pixels.
		/// </summary>
		internal SIZE GetExtent()
		{
			return new SIZE { cx = (int)ScaleToControlX(ActualWidth).Round(), cy = (int)ScaleToControlY(ActualHeight).Round() };
		}

		#endregion

		#region Window

		/// <summary>
		/// Places the control's window over the given size.
		/// </summary>
		internal void UpdateNativeWindowPosition(Size size)
		{
			if (AxWindowHandle.Handle != IntPtr.Zero)
				MoveWindow(AxWindowHandle.Handle, 0, 0, (int)ScaleToControlX(size.Width).Round(), (int)ScaleToControlY(size.Height).Round(), true);
		}

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, [MarshalAs(UnmanagedType.Bool)] bool repaint);

		/// <summary>
		/// Keeps the control's window over the host after each layout pass.
		/// </summary>
		protected virtual void OnLayoutUpdated(object sender, EventArgs e)
		{
			UpdateNativeWindowPosition(RenderSize);
		}

		/// <summary>
		/// True once the host is disposed.
		/// </summary>
		public bool IsDisposed { get; private set; }

		/// <summary>
		/// True while the host is being disposed.
		/// </summary>
		public bool IsDisposing { get; private set; }

		protected override HandleRef BuildWindowCore(HandleRef hwndParent)
		{
			var parameters = new HwndSourceParameters(GetType().Name)
			{
				ParentWindow = hwndParent.Handle,
				WindowStyle = 0x40000000 | 0x10000000 | 0x02000000 // WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN
			};
			ChildWindow = new HwndSource(parameters);
			return new HandleRef(this, ChildWindow.Handle);
		}

		protected override void DestroyWindowCore(HandleRef hwnd)
		{
			ChildWindow?.Dispose();
			ChildWindow = null;
		}

		protected override void Dispose(bool disposing)
		{
			IsDisposing = true;
			try
			{
				TransitionDownTo(ActiveXState.Passive, TransitionMode.ForceDeactivation, nameof(Dispose));
				DetachInterfaces();
				base.Dispose(disposing);
			}
			finally
			{
				IsDisposing = false;
				IsDisposed = true;
			}
		}

		#endregion
	}
}
