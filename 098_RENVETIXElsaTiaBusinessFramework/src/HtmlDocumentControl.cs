/*
 * Hosts an MSHTML document as a WPF control and exposes its scrolling, OLE commands, zoom,
 * selection, caret and dirty or undo state. Scroll members convert between WPF units and the
 * document element's scroll and client metrics through the host's ScaleTo/ScaleFrom helpers.
 * Document scroll and extent notifications reach the ScrollOwner and the public events through
 * OnScrollOffsetChanged and OnExtentChanged. Every command, zoom and caret member goes through
 * AxOleCommandTarget, which is set only between AttachInterfaces and DetachInterfaces. A zoom set
 * before in-place activation is stored and applied on the later state change. Incoming OLE command
 * callbacks keep the edit context, adjust text selections before copy or cut, and take over left
 * and up arrow keys at some caret positions.
 */
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.MsHtml;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI.Utilities;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using HRESULT = RENVETIX.ElsaTia.Com.HRESULT;
using IServiceProvider = RENVETIX.ElsaTia.Com.Com.IServiceProvider;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;
using FORMATETC = System.Runtime.InteropServices.ComTypes.FORMATETC;
using STGMEDIUM = System.Runtime.InteropServices.ComTypes.STGMEDIUM;
using DVASPECT = System.Runtime.InteropServices.ComTypes.DVASPECT;
using TYMED = System.Runtime.InteropServices.ComTypes.TYMED;
using MSG = System.Windows.Interop.MSG;
using ActiveXHost = RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.ActiveXHost;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
	public class HtmlDocumentControl : HtmlDocumentHost, IHtmlDocumentSiteOwner, IActiveXSiteOwner, IHtmlDocumentEventsOwner, IScrollInfo
	{

		#region Emulation Level

		/// <summary>
		/// Configures the control to use the (custom) IE emulation mode 11.000.
		/// </summary>
		public static void SetEmulationLevel()
		{
			// The registry value is keyed by executable file name. A test runner has no entry
			// assembly, so the process name plus ".exe" is used there instead.
			var entryAssembly = Assembly.GetEntryAssembly();
			string exeFileName = null;
			if (entryAssembly != null)
				exeFileName = entryAssembly.Location;
			else if (UnitTestDetector.IsRunningInTestFramework)
				exeFileName = Process.GetCurrentProcess().ProcessName + ".exe";

			// With neither an entry assembly nor a test runner, nothing is written.
			if (exeFileName != null)
			{
				string exeName = Path.GetFileName(exeFileName);
				// The second name gives a debugging host process the same setting, e.g. "App.exe"
				// yields "App.vshost.exe".
				string exeNameVsHost = Path.GetFileNameWithoutExtension(exeName) + ".vshost.exe"; // when debugging from visual studio

				const string key = @"Software\Microsoft\Internet Explorer";
				const string emulationKey = key + @"\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
				// FEATURE_BROWSER_EMULATION under HKCU maps an executable name to the document
				// mode the hosted browser control uses. SetValue rights suffice because values are
				// only written here.
				using (RegistryKey fb = Registry.CurrentUser.OpenSubKey(emulationKey,
					RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.SetValue))
				{
					/*docs
					 https://msdn.microsoft.com/library/windows/desktop/ee330730
					internet explorer
					https://msdn.microsoft.com/library/ee330720
					settings
					Internet Explorer 11. Honors the !DOCTYPE directive for desktop and full-screen Windows Store mode.
					11001 (0x2AF9)*/
					/* setting now to custom 11.000
					needed for webgl and modern js */
					var target = fb;
					// When the key is missing it is created as volatile, so it is not kept across
					// a restart. It is then reopened with SetValue rights, because the key
					// returned by CreateSubKey is discarded.
					if (target == null)
					{
						Registry.CurrentUser.CreateSubKey(emulationKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryOptions.Volatile);
						target = Registry.CurrentUser.OpenSubKey(emulationKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.SetValue);
					}
					// Both names get the DWORD 11000 on every call, overwriting any earlier value.
					target.SetValue(exeName, 11000, RegistryValueKind.DWord);
					target.SetValue(exeNameVsHost, 11000, RegistryValueKind.DWord);
				}
			}
		}

		/// <summary>
		/// Decides once, in the static constructor, whether a test platform assembly is loaded.
		/// </summary>
		private static class UnitTestDetector
		{
			public static readonly bool IsRunningInTestFramework;

			private static bool IsTestAssembly(string fullName)
			{
				// Prefix match using invariant culture, ignoring case.
				return fullName.StartsWith("Microsoft.VisualStudio.TestPlatform.", StringComparison.InvariantCultureIgnoreCase);
			}

			static UnitTestDetector()
			{
				// Only assemblies already loaded when this class is first touched are examined.
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (IsTestAssembly(assembly.FullName))
					{
						IsRunningInTestFramework = true;
						break;
					}
				}
			}
		}

		#endregion Emulation Level

		#region Code.Native

		/// <summary>
		/// Command group GUIDs for IOleCommandTarget. CGID_MSHTML is the group the MsHtmlCommandId
		/// overloads below pass; the others are for callers that name a group explicitly.
		/// </summary>
		public static readonly Guid CGID_MSHTML = new Guid("DE4BA900-59CA-11CF-9592-444553540000");
		public static readonly Guid CGID_EditStateCommands = new Guid("3050f4b6-98b5-11cf-bb82-00aa00bdce0b");
		public static readonly Guid CGID_DocHostCommandHandler = new Guid("f38bc242-b950-11d1-8918-00c04fc2c836");
		public static readonly Guid CGID_ScriptSite = new Guid("3050F3F1-98B5-11CF-BB82-00AA00BDCE0B");
		public static readonly Guid CGID_Explorer = new Guid("000214d0-0000-0000-c000-000000000046");
		public static readonly Guid CGID_ShellDocView = new Guid("000214d1-0000-0000-c000-000000000046");
		public static readonly Guid CGID_ShellServiceObject = new Guid("000214d2-0000-0000-c000-000000000046");
		public static readonly Guid CGID_ExplorerBarDoc = new Guid("000214d3-0000-0000-c000-000000000046");
		public static readonly Guid CGID_DefView = new Guid("4af07f10-d231-11d0-b942-00a0c90312e1");
		public static readonly Guid CGID_ShortCut = new Guid("93a68750-951a-11d1-946f-000000000000");
		public static readonly Guid CGID_MENUDESKBAR = new Guid("5c9f0a12-959e-11d0-a3a4-00a0c9082636");
		public static readonly Guid CGID_DeskBand = new Guid("EB0FE172-1A3A-11D0-89B3-00A0C90A90AC");
		public static readonly Guid CGID_BandSite = new Guid("4CF504B0-DE96-11D0-8B3F-00A0C911E8E5");

		/// <summary>
		/// Non-null only while interfaces are attached. The command and query methods dereference
		/// it directly, so they may only be used while attached.
		/// </summary>
		internal IOleCommandTarget AxOleCommandTarget { get; private set; }

		internal override void AttachInterfaces(object nativeActiveXObject)
		{
			base.AttachInterfaces(nativeActiveXObject);
			// The native object itself serves as the command target; the cast throws if it does
			// not implement IOleCommandTarget.
			AxOleCommandTarget = (IOleCommandTarget)nativeActiveXObject;
			OnScrollInfoInvalidated(); // View size is possibly known now.
		}

		internal override void DetachInterfaces()
		{
			base.DetachInterfaces();
			AxOleCommandTarget = null;
		}

		/// <summary>
		/// The explicit interface member forwards to the WPF element's Dispatcher.
		/// </summary>
		Dispatcher IHtmlDocumentSiteOwner.Dispatcher => Dispatcher;
		#endregion Code.Native

		#region Code.Extent

		protected override void OnLoadCompleted()
		{
			base.OnLoadCompleted();
			// The document's size is only meaningful once loading has completed, so scroll info is
			// refreshed and ExtentChanged is raised here.
			OnExtentChanged();
		}

		// Declaring routed events via separate methods (as usual) is not possible in an interface.
		// And changing the IHtmlDocumentEventsOwner interface is not really an option right now.
		// Therefore call EventHandler delegate.
		public event EventHandler<HtmlMouseWheelEventArgs> HtmlMouseWheel;

		/// <summary>
		/// Returns false without scrolling when a subscriber sets Cancel. Otherwise it scrolls and
		/// returns true.
		/// </summary>
		bool IHtmlDocumentEventsOwner.OnMouseWheel(int wheelDelta, ModifierKeys modifiers)
		{
			if (HtmlMouseWheel != null)
			{
				var args = new HtmlMouseWheelEventArgs(wheelDelta, modifiers);
				HtmlMouseWheel(this, args);
				if (args.Cancel)
					return false;
			}

			// A wheel notch is 120 units and a positive delta means scrolling up. E.g. delta -240
			// gives stepsDown 2 and moves down 96. Integer division truncates, so a delta of 60
			// scrolls nothing.
			int stepsDown = -wheelDelta / 120;
			SetVerticalOffset(VerticalOffset + stepsDown * WheelSize);
			return true;
		}

		void IHtmlDocumentEventsOwner.OnScroll()
		{
			// The document scrolled by itself, so the ScrollOwner and subscribers are told.
			OnScrollOffsetChanged();
		}

		/// <summary>
		/// A handler that sets Cancel suppresses the control's own wheel scrolling.
		/// </summary>
		public class HtmlMouseWheelEventArgs : CancelEventArgs
		{
			public int WheelDelta { get; }
			public ModifierKeys ModifierKeys { get; }
			public HtmlMouseWheelEventArgs(int wheelDelta, ModifierKeys modifiers)
			{
				WheelDelta = wheelDelta;
				ModifierKeys = modifiers;
			}
		}
		#endregion Code.Extent

		#region Code.IScrollInfo

		/// <summary>
		/// Both are in WPF units and are converted to document pixels by the Set*Offset methods.
		/// </summary>
		private const double LineSize = 16d;
		private const double WheelSize = 48d;

		/// <summary>
		/// Re-queried on every access. It returns null while disposing or without a document, and
		/// then every scroll member below reads 0 or does nothing.
		/// </summary>
		IHTMLElement2 HtmlElement2
		{
			get
			{
				if (IsDisposing)
					return null;
				var documentElement = DocumentOrNull?.GetDocumentElement();

				return (IHTMLElement2)documentElement;
			}
		}

		public bool CanHorizontallyScroll { get; set; }

		public bool CanVerticallyScroll { get; set; }

		/// <summary>
		/// scrollHeight is converted from document pixels to WPF units and kept non-negative.
		/// </summary>
		public double ExtentHeight => HtmlElement2 == null
			? 0
			: ScaleFromControlY(HtmlElement2.scrollHeight).AtLeast(0);

		public double ExtentWidth => HtmlElement2 == null
			? 0
			: ScaleFromControlX(HtmlElement2.scrollWidth).AtLeast(0);

		/// <summary>
		/// Kept between 0 and the largest offset that still fills the viewport, e.g. extent 1000
		/// and viewport 400 cap the offset at 600.
		/// </summary>
		public double HorizontalOffset => HtmlElement2 == null
			? 0
			: ScaleFromControlX(HtmlElement2.scrollLeft).AtLeast(0)
				.AtMost(ExtentWidth - ViewportWidth);

		public void LineDown()
		{
			SetVerticalOffset(VerticalOffset + LineSize);
		}

		public void LineLeft()
		{
			SetHorizontalOffset(HorizontalOffset - LineSize);
		}

		public void LineRight()
		{
			SetHorizontalOffset(HorizontalOffset + LineSize);
		}

		public void LineUp()
		{
			SetVerticalOffset(VerticalOffset - LineSize);
		}

		/// <summary>
		/// Returns the rectangle unchanged and never scrolls.
		/// </summary>
		public Rect MakeVisible(Visual visual, Rect rectangle)
		{
			return rectangle;
		}

		public void MouseWheelDown()
		{
			SetVerticalOffset(VerticalOffset + WheelSize);
		}

		public void MouseWheelLeft()
		{
			SetHorizontalOffset(HorizontalOffset - WheelSize);
		}

		public void MouseWheelRight()
		{
			SetHorizontalOffset(HorizontalOffset + WheelSize);
		}

		public void MouseWheelUp()
		{
			SetVerticalOffset(VerticalOffset - WheelSize);
		}

		public void PageDown()
		{
			SetVerticalOffset(VerticalOffset + ViewportHeight);
		}

		public void PageLeft()
		{
			SetHorizontalOffset(HorizontalOffset - ViewportWidth);
		}

		public void PageRight()
		{
			SetHorizontalOffset(HorizontalOffset + ViewportWidth);
		}

		public void PageUp()
		{
			SetVerticalOffset(VerticalOffset - ViewportHeight);
		}

		public ScrollViewer ScrollOwner { get; set; }

		/// <summary>
		/// The offset is converted to document pixels and rounded. It is not clamped here. It is
		/// written only when it differs, so an unchanged offset causes no view invalidation.
		/// </summary>
		public void SetHorizontalOffset(double offset)
		{
			if (HtmlElement2 != null)
			{
				int horizontalOffsetC = (int)ScaleToControlX(offset).Round();
				if (HtmlElement2.scrollLeft != horizontalOffsetC)
				{
					HtmlElement2.scrollLeft = horizontalOffsetC;
					// The OLE view is invalidated with the scroll direction so the native view
					// repaints after the write.
					InvalidateOleView(ActiveXHost.InvalidateOleViewReason.HorizontalScroll);
				}
			}
		}

		public void SetVerticalOffset(double offset)
		{
			if (HtmlElement2 != null)
			{
				int verticalOffsetC = (int)ScaleToControlY(offset).Round();
				if (HtmlElement2.scrollTop != verticalOffsetC)
				{
					HtmlElement2.scrollTop = verticalOffsetC;
					InvalidateOleView(ActiveXHost.InvalidateOleViewReason.VerticalScroll);
				}
			}
		}

		/// <summary>
		/// Clamped like HorizontalOffset, but vertically.
		/// </summary>
		public double VerticalOffset => HtmlElement2 == null
			? 0
			: ScaleFromControlY(HtmlElement2.scrollTop).AtLeast(0)
				.AtMost(ExtentHeight - ViewportHeight);

		public double ViewportHeight => HtmlElement2 == null
			? 0
			: ScaleFromControlY(HtmlElement2.clientHeight).AtLeast(0);

		public double ViewportWidth => HtmlElement2 == null
			? 0
			: ScaleFromControlX(HtmlElement2.clientWidth).AtLeast(0);

		/// <summary>
		/// Makes the ScrollViewer re-read extent, viewport and offsets.
		/// </summary>
		internal void OnScrollInfoInvalidated()
		{
			ScrollOwner?.InvalidateScrollInfo();
		}

		public event EventHandler ExtentChanged;

		/// <summary>
		/// Base handling first, then the scroll owner, then subscribers.
		/// </summary>
		protected override void OnExtentChanged()
		{
			base.OnExtentChanged();
			OnScrollInfoInvalidated();
			ExtentChanged?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler ScrollOffsetChanged;

		internal void OnScrollOffsetChanged()
		{
			OnScrollInfoInvalidated();
			ScrollOffsetChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion Code.IScrollInfo

		#region Codeless Dog/Anderungsfreiheit

		/// <summary>
		/// The empty override suppresses the base class's layout-updated handling.
		/// </summary>
		protected override void OnLayoutUpdated(object sender, EventArgs e)
		{
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			// The caller receives the unrounded size. Only the native window position uses the
			// rounded one.
			Size usedSize = base.ArrangeOverride(finalSize);
			var roundedSize = usedSize;
			if (UseLayoutRounding)
				// The caller must stay unaware that rounding has happened.
				roundedSize = UiUtils.RoundLayoutSize(this, roundedSize);
			UpdateNativeWindowPosition(roundedSize);
			return usedSize;
		}

		#endregion Codeless Dog/Anderungsfreiheit

		#region Code.NoCode

		#region Methods.ExecuteCommend, QueryCommandState

		/// <summary>
		/// Invokes OleCommandTarget.Exec(...) on document services (<see cref="Document"/>).
		/// </summary>
		public object ExecuteCommand(OLECMDID commandId, OLECMDEXECOPT options, params object[] args)
		{
			// A null group selects the standard OLECMDID command set.
			return ExecuteCommand(null, (int)commandId, options, args);
		}

		public object ExecuteCommand(MsHtmlCommandId commandId, OLECMDEXECOPT options, params object[] args)
		{
			return ExecuteCommand(CGID_MSHTML, (int)commandId, options, args);
		}

		/// <summary>
		/// Invokes OleCommandTarget.Exec(...) on document services (<see cref="Document"/>).
		/// </summary>
		public object ExecuteCommand(Guid? commandGroup, int commandId, OLECMDEXECOPT options, params object[] args)
		{
			// OnUpdateUI is queued at Background priority, so it runs after this call has returned
			// the command's result.
			var result = AxOleCommandTarget.ExecuteCommand(commandGroup, commandId, options, args);
			Dispatcher.InvokeAsync(OnUpdateUI, DispatcherPriority.Background);
			return result;
		}

		public OLECMDF QueryCommandStatus(OLECMDID command)
		{
			// textType 0 requests no command text, and the text out-parameter is discarded.
			return QueryCommandStatus(null, (int)command, 0, out var _);
		}

		public OLECMDF QueryCommandStatus(OLECMDID command, OLECMDTEXTF textType, out string commandText)
		{
			return QueryCommandStatus(null, (int)command, textType, out commandText);
		}

		public OLECMDF QueryCommandStatus(MsHtmlCommandId command)
		{
			return QueryCommandStatus(CGID_MSHTML, (int)command, 0, out var _);
		}

		public OLECMDF QueryCommandStatus(MsHtmlCommandId command, OLECMDTEXTF textType, out string commandText)
		{
			return QueryCommandStatus(CGID_MSHTML, (int)command, textType, out commandText);
		}

		public OLECMDF QueryCommandStatus(Guid? commandGroup, int command)
		{
			return QueryCommandStatus(commandGroup, command, 0, out var _);
		}

		public OLECMDF QueryCommandStatus(Guid? commandGroup, int command, OLECMDTEXTF textType, out string commandText)
		{
			return AxOleCommandTarget.QueryCommandStatus(commandGroup, command, textType, out commandText);
		}

		public OLECMDF[] QueryCommandsStatus(Guid? commandGroup, params int[] commands)
		{
			return AxOleCommandTarget.QueryCommandsStatus(commandGroup, commands);
		}

		#endregion Methods.ExecuteCommend, QueryCommandState

		#region Properties.Zoom

		/// <summary>
		/// The getter needs an attached command target and returns the OLECMDID_OPTICAL_ZOOM result
		/// cast to int.
		/// </summary>
		public int ZoomPercent
		{
			get
			{
				var result = ExecuteCommand(OLECMDID.OLECMDID_OPTICAL_ZOOM,
					OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER);
				return (int)result;
			}
			set
			{
				// Before in-place activation the value is only stored. Setting it while active
				// clears any pending value and executes the command.
				if (ActiveXState < ActiveXState.InPlaceActive)
				{
					DeferredZoomPercent = value;
				}
				else
				{
					DeferredZoomPercent = null;
					var result = ExecuteCommand(OLECMDID.OLECMDID_OPTICAL_ZOOM,
						OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, value);
				}
			}
		}

		/// <summary>
		/// Pending zoom; null when nothing is waiting.
		/// </summary>
		private int? DeferredZoomPercent;

		internal override void OnActiveXStateChange(ActiveXState oldState, ActiveXState newState)
		{
			base.OnActiveXStateChange(oldState, newState);
			// Replays the stored zoom through the setter. The setter checks ActiveXState again,
			// and once that state reports in-place active it clears the pending value.
			if (newState >= ActiveXState.InPlaceActive
				&& DeferredZoomPercent.HasValue)
				ZoomPercent = DeferredZoomPercent.Value;
		}

		/// <summary>
		/// One int overlaid by two shorts: _Min at bytes 0-1 and _Max at bytes 2-3. On
		/// little-endian Windows Min is the low word and Max the high word, e.g. 0x01F4000A gives
		/// Min 10 and Max 500.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct ZoomRangeValue
		{
			[FieldOffset(0)]
			private int Value;

			[FieldOffset(0)]
			private short _Min;

			[FieldOffset(2)]
			private short _Max;

			public ZoomRangeValue(int value)
			{
				// Assigning default first satisfies definite assignment of all overlapping fields.
				this = default(ZoomRangeValue);
				Value = value;
			}

			public short Min => _Min;

			public short Max => _Max;
		}

		public ZoomRangeValue ZoomRange
		{
			get
			{
				var result = ExecuteCommand(OLECMDID.OLECMDID_OPTICAL_GETZOOMRANGE,
					OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER);
				return new ZoomRangeValue((int)result);
			}
		}
		#endregion Properties.Zoom

		#region Properties.Text

		/// <summary>
		/// Used with offset 0 in ForceDisplayCaret to build a collapsed range at the start of the
		/// body.
		/// </summary>
		public const int BODY_ELEMENT_ID = 0;

		#endregion Properties.Text

		/// <summary>
		/// Ctrl with 0, plus or minus (main row or numpad) is not passed to the base handler. The
		/// same check applies to key up.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// (static Keyboard.IsKeyDown function returned false when a
			// file was being dragged over the host, thus using e.KeyboardDevice)
			if (IsZoomKey(e))
				return;
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (IsZoomKey(e))
				return;
			base.OnKeyUp(e);
		}

		private static bool IsZoomKey(KeyEventArgs e)
		{
			// Control is tested as a bit, so Ctrl combined with Shift or Alt also matches.
			if ((e.Key == Key.NumPad0 || e.Key == Key.D0
				|| e.Key == Key.Add || e.Key == Key.OemPlus
				|| e.Key == Key.Subtract || e.Key == Key.OemMinus)
				&& (e.KeyboardDevice.Modifiers & ModifierKeys.Control) != 0)
				return true;
			return false;
		}

		/// <summary>
		/// Null unless the control is in-place active and the selection has at least one range.
		/// Only the first range is encoded.
		/// </summary>
		public HtmlRange? GetSelection()
		{
			if (IsDisposed || IsDisposing || ActiveXState < ActiveXState.InPlaceActive)
				return null;
			var document = (IHTMLDocument7)Document;
			var selection = document.getSelection();
			if (selection == null)
				return null;
			var rangeCount = selection.rangeCount;
			if (rangeCount == 0)
				return null;
			/* We may have multiple ranges in a single selection only if we are either
			 running in designMode, user is pressing ctrl+click to create multiple
			 ranges, or if ranges are created using createRange. We ignore multiple ranges edit selection*/
			var firstRange = selection.getRangeAt(0);
			return firstRange.Encode();
		}

		/// <summary>
		/// Same as GetSelection, but it already answers in Running state, i.e. below in-place
		/// activation.
		/// </summary>
		public HtmlRange? GetLastSelection()
		{
			if (IsDisposed || IsDisposing || ActiveXState < ActiveXState.Running)
				return null;
			var document = (IHTMLDocument7)Document;
			var selection = document.getSelection();
			if (selection == null)
				return null;
			var rangeCount = selection.rangeCount;
			if (rangeCount == 0)
				return null;
			/* We may have multiple ranges in a single selection only if we are either
			 running in designMode, user is pressing ctrl+click to create multiple
			 ranges, or if ranges are created using createRange. We ignore multiple ranges edit selection*/
			var firstRange = selection.getRangeAt(0);
			return firstRange.Encode();
		}

		/// <summary>
		/// Selects the range in the document, in place of the current selection.
		/// </summary>
		public void SetSelection(HtmlRange range)
		{
			// No state checks. Every existing range is removed and replaced by the one decoded
			// against Document.
			var document = (IHTMLDocument7)Document;
			var selection = document.getSelection();
			selection.removeAllRanges();
			selection.addRange(range.Decode(Document));
		}

		/// <summary>
		/// Retrieves the location similar to pointToElement and moveToPoint using a IDisplayPointer and MarkupPointer.
		/// </summary>
		public HtmlLocation? GetHtmlLocationForPoint(Point point, ElementLocation preference)
		{
			if (IsDisposed || IsDisposing)
				return null;
			// The point is mapped by ScaleToMatrix into document coordinates and hit-tested in
			// global coordinates relative to the body. The resulting display position is projected
			// onto a markup pointer, which becomes an HtmlLocation using the given preference.
			var displayPointer = Document.CreateDisplayPointer();
			Debug.Assert(displayPointer != null, "IDisplayServices::CreateDisplayPointer returned null");
			var body = Document.body;
			point = ScaleToMatrix.Transform(point);

			displayPointer.moveToPoint(point.ToMshtmlPoint(), _COORD_SYSTEM.COORD_SYSTEM_GLOBAL, body, 0, out var _);
			var markupPointer = Document.CreateMarkupPointer();
			Debug.Assert(displayPointer != null, "IMarkupPointer::CreateMarkupPointer returned null");
			displayPointer.PositionMarkupPointer(markupPointer);

			return markupPointer.GetHtmlLocation(preference);
		}
		#endregion Code.NoCode

		#region Methods.Caret

		public bool IsCaretBrowsingMode
		{
			get
			{
				// The LATCHED flag means the mode is on.
				var status = QueryCommandStatus(MsHtmlCommandId.IDM_CARETBROWSINGMODE);
				return (status & OLECMDF.OLECMDF_LATCHED) != 0;
			}
			set
			{
				ExecuteCommand(MsHtmlCommandId.IDM_CARETBROWSINGMODE, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, value);
			}
		}

		#endregion Methods.Caret

		#region Methods.Misc

		/// <summary>
		/// Configures and shows caret, configures selection, optionally simulates a mouse click to gain focus.
		/// </summary>
		/// <param name="simulateClicks">Whether a left mouse click should be simulated.</param>
		public void ForceDisplayCaret(bool simulateClicks)
		{
			// Does nothing until loading has completed, a window handle exists and the control is
			// in-place active.
			if (!IsLoadCompleted)
				return;
			if (Handle == IntPtr.Zero)
				return;
			if (ActiveXState < ActiveXState.InPlaceActive)
				return;

			IsCaretBrowsingMode = true;
			if (!simulateClicks)
				return;
			try
			{
				// No click is simulated while any window holds mouse capture.
				var capture = NativeApi.GetCapture();
				if (capture != IntPtr.Zero)
					return;
				// The client origin is converted to screen coordinates. The click lands one pixel
				// inside the top-left corner, and the cursor is then moved back to where it was.
				POINT upperLeftC = new POINT(0, 0);
				NativeApi.ClientToScreen(Handle, ref upperLeftC);
				POINT cursorPos;
				NativeApi.GetCursorPos(out cursorPos);

				var input = default(INPUT);
				input.Type = INPUT.InputType.INPUT_MOUSE;
				input.MouseInput.Flags = INPUT.MOUSEINPUT.MouseEventFlags.Move;
				input.MouseInput.SetAbsoluteCoordinates(upperLeftC.X + 1, upperLeftC.Y + 1);
				NativeApi.SendInput(input);
				input.MouseInput.Flags = INPUT.MOUSEINPUT.MouseEventFlags.LeftDown;
				NativeApi.SendInput(input);
				input.MouseInput.Flags = INPUT.MOUSEINPUT.MouseEventFlags.LeftUp;
				NativeApi.SendInput(input);
				input.MouseInput.Flags = INPUT.MOUSEINPUT.MouseEventFlags.Move;
				input.MouseInput.SetAbsoluteCoordinates(cursorPos.X, cursorPos.Y);
				NativeApi.SendInput(input);

				// Pumping lets the synthesized click be processed first. Collapsing the selection
				// is queued at Background so it runs after the click has changed the selection.
				PumpMessages(Dispatcher);//pump
				void CollapseSelectionAtBodyStart() => SetSelection(new HtmlRange(new HtmlLocation(BODY_ELEMENT_ID, 0), new HtmlLocation(BODY_ELEMENT_ID, 0)));
				var op = Dispatcher.InvokeAsync(CollapseSelectionAtBodyStart, DispatcherPriority.Background);//mouse down and up will clear any selection
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// When true, PumpMessages returns at once.
		/// </summary>
		public static bool WorkAroundProhibitPumpingMessages = false;

		/// <summary>
		/// Processes pending dispatcher operations down to Loaded priority, e.g. after simulated clicks.
		/// </summary>
		/// <param name="dispatcher">Dispatcher; can be null, then it is ignored.</param>
		public static void PumpMessages(Dispatcher dispatcher)
		{
			if (dispatcher == null || WorkAroundProhibitPumpingMessages)
				return;
			// Invoking a no-op at Loaded priority blocks until queued work of higher priority has
			// run, for at most one second.
			var timeout = new TimeSpan(0, 0, 0, 1, 0);
			void NoOp() { }
			dispatcher.Invoke(DispatcherPriority.Loaded, timeout, (Action)NoOp);
		}

		#endregion Methods.Misc

		#region Properties Other

		public bool IsDirty
		{
			get
			{
				// IPersistStreamInit.IsDirty returns S_FALSE when clean. Any other HRESULT, S_OK
				// or a failure, counts as dirty here.
				var persistStream = (IPersistStreamInit)DocumentOrNull;
				if (persistStream == null)
					return false;
				return persistStream.IsDirty() != HRESULT.S_FALSE;
			}
			set
			{
				// Setting true needs a document. Setting false without a document does nothing.
				if (value)
				{
					Document.ToString();
					ExecuteCommand(MsHtmlCommandId.IDM_SETDIRTY, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, true);
				}
				else if (DocumentOrNull != null)
					ExecuteCommand(MsHtmlCommandId.IDM_SETDIRTY, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, false);
			}
		}

		protected override void ClearDirty()
		{
			base.ClearDirty();
			// Keeps the native dirty flag in step with the base class's state.
			IsDirty = false;
		}


		#endregion Properties Other

		#region Code.Proxy

		/// <summary>
		/// Flattens the native SIZE into a tuple (cx, cy).
		/// </summary>
		protected Tuple<int, int> XGetExtent()
		{
			var extent = GetExtent();
			return Tuple.Create(extent.cx, extent.cy);
		}

		/// <summary>
		/// Flattens the native RECT into (left, top, right, bottom).
		/// </summary>
		protected Tuple<int, int, int, int> XBounds()
		{
			var bounds = Bounds;
			return Tuple.Create(bounds.left, bounds.top, bounds.right, bounds.bottom);
		}

		#endregion Code.Proxy

		#region Code.IHtmlDocumentSiteOwner

		/// <summary>
		/// The standard clipboard format number for UTF-16 text.
		/// </summary>
		private const short CF_UNICODETEXT = 13;

		/// <summary>
		/// Replaces incoming data with its UTF-16 text alone. When there is no text, an empty
		/// DataObject is returned, so no other format passes. Null input returns S_FALSE.
		/// </summary>
		HRESULT IHtmlDocumentSiteOwner.FilterDataObject(IDataObject dataObject, out IDataObject returnDataObject)
		{
			returnDataObject = null;
			if (dataObject == null)
				return HRESULT.S_FALSE;
			var returnOnlyText = GetString(dataObject);

			if (returnOnlyText == null)
				returnDataObject = new DataObject();
			else
				returnDataObject = new DataObject(DataFormats.UnicodeText, returnOnlyText);
			return HRESULT.S_OK;
		}

		/// <summary>
		/// Asks for text in an HGLOBAL and locks it only while the string is copied. The medium is
		/// released in finally whenever a handle was obtained.
		/// </summary>
		private static string GetString(IDataObject dataObject)
		{
			var format = default(FORMATETC);
			var medium = default(STGMEDIUM);

			format.cfFormat = CF_UNICODETEXT;
			format.dwAspect = DVASPECT.DVASPECT_CONTENT;
			format.lindex = -1;
			format.tymed = TYMED.TYMED_HGLOBAL;
			medium.tymed = TYMED.TYMED_HGLOBAL;

			// QueryGetData returns a raw int, so it is compared with the value of S_OK.
			if (dataObject.QueryGetData(ref format) == HRESULT.S_OK.Value)
			{
				try
				{
					dataObject.GetData(ref format, out medium);
					IntPtr hglobal = medium.unionmember;
					if (hglobal != IntPtr.Zero)
					{
						IntPtr psz = NativeApi.GlobalLock(hglobal);
						try
						{
							return Marshal.PtrToStringUni(psz);
						}
						finally
						{
							NativeApi.GlobalUnlock(hglobal);
						}
					}
				}
				catch
				{ }
				finally
				{
					// ReleaseStgMedium frees the HGLOBAL according to the medium's release rules.
					if (medium.unionmember != IntPtr.Zero)
						ReleaseStgMedium(ref medium);
				}
			}

			return null;
		}

		[DllImport("ole32.dll")]
		private static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);

		#endregion Code.IHtmlDocumentSiteOwner

		#region Code.IActiveXSiteOwner

		/// <summary>
		/// IDM_CONTEXT is handled here. The incoming object replaces the stored context after the
		/// previous one is released. inputValue is nulled because this class now holds the
		/// reference.
		/// </summary>
		protected override HRESULT OleCommandTargetExecute(EditStateCommandId command, OLECMDEXECOPT options, ref object inputValue, out object returnValue)
		{
			if (command == EditStateCommandId.IDM_CONTEXT)
			{
				HtmlDocumentSite.SafeRelease(ref LastCommandTargetContext);
				LastCommandTargetContext = inputValue;
				inputValue = null;
				returnValue = null;
				return HRESULT.S_OK;
			}
			else
				return base.OleCommandTargetExecute(command, options, ref inputValue, out returnValue);
		}

		protected override HRESULT OleCommandTargetExecute(MsHtmlCommandId command, OLECMDEXECOPT options, ref object inputValue, out object returnValue)
		{
			// Copy and cut both adjust the selection first, then continue with default handling.
			if (command == MsHtmlCommandId.IDM_COPY)
				FixSelectionBeforeCopy();
			if (command == MsHtmlCommandId.IDM_CUT)
				FixSelectionBeforeCopy();
			return base.OleCommandTargetExecute(command, options, ref inputValue, out returnValue);
		}

		/// <summary>
		/// The most recent IDM_CONTEXT object; FixSelectionBeforeCopy reads it as IHTMLDocument2.
		/// </summary>
		private object LastCommandTargetContext;

		/// <summary>
		/// Acts only outside user mode, on a non-empty text selection. A segment whose start has no
		/// body ancestor gets its start moved just inside the body and is reselected with the same
		/// end.
		/// </summary>
		private void FixSelectionBeforeCopy()
		{
			if (AmbientProperties.UserMode)
				return;

			var doc = LastCommandTargetContext as IHTMLDocument2;
			if (doc == null)
				return;

			var type = _SELECTION_TYPE.SELECTION_TYPE_None;
			ISegment[] segmentsPriorCopy = doc.GetSelectionSegments(out type).ToArray();
			if (type != _SELECTION_TYPE.SELECTION_TYPE_Text || segmentsPriorCopy.Length == 0)
				return;

			var editingServices = doc.GetEditingServices();
			var left = doc.CreateMarkupPointer();
			var right = doc.CreateMarkupPointer();

			foreach (ISegment segment in segmentsPriorCopy)
			{
				segment.GetPointers(left, right);
				// The element left of the segment start decides the case. Segments without one are
				// skipped.
				MarkupInfo info = left.ExamineLeft();
				var element = info.Element;
				if (element == null)
				{
					continue;
				}
				var outsideBody = true;
				for (; element != null; element = element.parentElement)
				{
					if (element is IHTMLBodyElement)
					{
						outsideBody = false;
						break;
					}
				}
				if (!outsideBody)
				{
					continue;
				}
				// Only the start pointer moves; right keeps the segment's original end.
				left.MoveAdjacentToElement(doc.body, _ELEMENT_ADJACENCY.ELEM_ADJ_AfterBegin);
				editingServices.SelectRange(left, right, _SELECTION_TYPE.SELECTION_TYPE_Text);
			}
		}
		#endregion Code.IActiveXSiteOwner

		#region Code.IHtmlDocumentEventsOwner.PreKeyDownHelper

		/// <summary>
		/// Cleared on every key message and set by WillKeyLeftCrash only when none of its cases
		/// matched.
		/// </summary>
		private MarkupInfo XLeft;
		private MarkupInfo XRight;

		/// <summary>
		/// Only WM_KEYDOWN and WM_KEYUP with Left or Up are examined. When the helper handles one,
		/// the message is consumed and the base is skipped.
		/// </summary>
		protected override bool TranslateAcceleratorCore(ref MSG msg, ModifierKeys modifiers)
		{
			var type = (WindowMessage)msg.message;
			if (type == WindowMessage.WM_KEYDOWN || type == WindowMessage.WM_KEYUP)
			{
				XLeft = default(MarkupInfo);
				XRight = default(MarkupInfo);
				var virtualKey = (VirtualKey)(int)msg.wParam;
				if (virtualKey == VirtualKey.VK_LEFT || virtualKey == VirtualKey.VK_UP)
				{
					if (HandleKeyLeftWithoutCrashing())
						return true;
				}
			}

			return base.TranslateAcceleratorCore(ref msg, modifiers);
		}

		/// <summary>
		/// Reads the caret into a markup pointer. At a matching position it moves one step left and
		/// places the caret there with the same direction. Returns false when there is no document,
		/// caret or pointer, or when the position does not match.
		/// </summary>
		private bool HandleKeyLeftWithoutCrashing()
		{
			if (DocumentOrNull == null)
				return false;

			var caret = Document.GetCaret();
			if (caret == null)
				return false;
			var markupPointer = Document.CreateMarkupPointer();
			if (markupPointer == null)
				return false;
			caret.MoveMarkupPointerToCaret(markupPointer);

			if (!WillKeyLeftCrash(markupPointer))
				return false;

			markupPointer.MoveLeft(1);
			var dir = caret.GetCaretDirection();
			var displayPointer = Document.CreateDisplayPointer();
			displayPointer.MoveToMarkupPointer(markupPointer, null);
			caret.MoveCaretToPointer(displayPointer, 1, dir);

			return true;
		}

		/// <summary>
		/// Matches five context pairs: right exits the body; left exits a paragraph and right
		/// enters a BR; left enters a BR and right exits a paragraph; both enter different
		/// paragraphs; both exit the same element.
		/// </summary>
		private bool WillKeyLeftCrash(IMarkupPointer2 markupPointer2)
		{
			MarkupInfo left = markupPointer2.ExamineLeft();
			MarkupInfo right = markupPointer2.ExamineRight();

			if (right.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope && right.Element is IHTMLBodyElement)
				return true;
			if (left.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope && left.Element is IHTMLParaElement
				&& right.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope && right.Element is IHTMLBRElement)
				return true;
			if (left.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope && left.Element is IHTMLBRElement
				&& right.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope && right.Element is IHTMLParaElement)
				return true;
			if (left.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope && left.Element is IHTMLParaElement
				&& right.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope && right.Element is IHTMLParaElement
				&& left.Element != right.Element)
				return true;
			if (left.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope && right.Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope && left.Element == right.Element)
				return true;

			XLeft = left;
			XRight = right;
			return false;
		}
		#endregion Code.IHtmlDocumentEventsOwner.PreKeyDownHelper

		#region ScrollInfo.Programs.UI

		/// <summary>
		/// Moves down to InPlaceActive, leaving UI activation if it is held.
		/// </summary>
		public void FixMakeInPlaceActive()
		{
			TransitionDownTo(ActiveXState.InPlaceActive, ActiveXHost.TransitionMode.NormalEnsureState,
				nameof(FixMakeInPlaceActive));
		}

		/// <summary>
		/// Moves down to Running.
		/// </summary>
		public void FixMakeInactive()
		{
			TransitionDownTo(ActiveXState.Running, ActiveXHost.TransitionMode.NormalEnsureState,
				nameof(FixMakeInactive));
		}

		/// <summary>
		/// Moves up to InPlaceActive synchronously, without a message.
		/// </summary>
		public void FixMakeActive()
		{
			TransitionUpTo(ActiveXState.InPlaceActive, ActiveXHost.TransitionMode.NormalEnsureState,
				nameof(FixMakeActive), ActiveXHost.NoMsg);
		}

		/// <summary>
		/// Same transition as FixMakeInPlaceActive's target, reached upward and synchronously.
		/// </summary>
		public void FixEnableBoundsLookup()
		{
			TransitionUpTo(ActiveXState.InPlaceActive, ActiveXHost.TransitionMode.NormalEnsureState,
				nameof(FixEnableBoundsLookup), ActiveXHost.NoMsg);
		}

		/// <summary>
		/// Requests Running through TransitionUpTo in asynchronous mode.
		/// </summary>
		public void FixRevertAfterEnableBoundsLookup()
		{
			TransitionUpTo(ActiveXState.Running, ActiveXHost.TransitionMode.AsyncEnsureState,
				nameof(FixRevertAfterEnableBoundsLookup), ActiveXHost.NoMsg);
		}


		#endregion ScrollInfo.Programs.UI
		#region DragEnter Event


		/// <summary>
		/// When set, dragging items in the registered custom format over the document drops UI
		/// activation asynchronously.
		/// </summary>
		public bool UiDeactivateOnDragEnter { get; set; }

		void IHtmlDocumentEventsOwner.OnDragEnter()
		{
			if (UiDeactivateOnDragEnter && HasAtlasItemsInDragSession())
			{
				TransitionDownTo(ActiveXState.InPlaceActive, ActiveXHost.TransitionMode.AsyncEnsureState, "DragEnter");
			}
		}

		/// <summary>
		/// Takes the current window event's dataTransfer and obtains an IDataObject from it through
		/// IServiceProvider. Checks whether the custom format is offered as HGLOBAL, stream or
		/// storage. The raw pointer is released in finally.
		/// </summary>
		public bool HasAtlasItemsInDragSession()
		{
			IHTMLWindow2 cw = Document?.GetWindow<IHTMLWindow2>();
			if (cw == null)
				return false;
			if (!(cw.@event is IHTMLEventObj2 ev))
				return false;
			var sp = ev.@dataTransfer as IServiceProvider;
			if (sp == null)
				return false;
			// The service id and the interface id are both the IDataObject GUID.
			Guid serviceGuid = typeof(IDataObject).GUID;
			Guid riid = typeof(IDataObject).GUID;
			IntPtr pRIID;
			var hr = sp.QueryService(ref serviceGuid, ref riid, out pRIID);
			if (hr.Failed)
				return false;
			try
			{
				if (pRIID == IntPtr.Zero)
					return false;
				var dataObject = Marshal.GetObjectForIUnknown(pRIID) as IDataObject;
				if (dataObject == null)
					return false;
				// GetDataFormat registers the name on first use and returns its clipboard format
				// id.
				var atlasFormat = DataFormats.GetDataFormat("ATLAS.ti.DragDropData");
				var format = new FORMATETC
				{
					cfFormat = (short)atlasFormat.Id,
					dwAspect = DVASPECT.DVASPECT_CONTENT,
					lindex = -1,
					tymed = TYMED.TYMED_HGLOBAL | TYMED.TYMED_ISTREAM | TYMED.TYMED_ISTORAGE
				};
				hr = new HRESULT(dataObject.QueryGetData(ref format));
				return hr == HRESULT.S_OK;

			}
			finally
			{
				if (pRIID != IntPtr.Zero)
					Marshal.Release(pRIID);
			}
		}
		#endregion DragEnter Event

		#region File.Open.Code

		#region Undo state

		/// <summary>
		/// Special function used as work around to fix dirty state.
		/// </summary>
		public bool IsDirtyWorkAround
		{
			// Dirty when the persist flag says so or when any undo entry exists.
			get
			{
				return IsDirty || HasUndoState;
			}
		}

		/// <summary>
		/// Special function used as work around to fix dirty state.
		/// </summary>
		public bool HasUndoState
		{
			get
			{
				// No undo manager yields null, which counts as no undo state.
				string descr;
				var result = GetUndoRedoState(true, out descr);
				return result ?? false;
			}
		}

		/// <summary>
		/// Disabling and re-enabling the undo manager discards its undo and redo stacks.
		/// </summary>
		public void ClearUndoState()
		{
			var undo = GetUndoManager();
			if (undo != null)
			{
				undo.Enable(false);
				undo.Enable(true);
			}
		}

		/// <summary>
		/// Null without a manager; otherwise whether a last undo or redo description could be read,
		/// which fails when that stack is empty.
		/// </summary>
		private bool? GetUndoRedoState(bool undo, out string description)
		{
			description = null;
			var undoManager = GetUndoManager();
			if (undoManager == null)
				return null;
			var hr = undo ? undoManager.GetLastUndoDescription(out description) : undoManager.GetLastRedoDescription(out description);
			return hr.Succeeded;
		}

		private IOleUndoManager GetUndoManager()
		{
			var sp = DocumentOrNull as IServiceProvider;
			if (sp == null)
				return null;
			Guid riid = typeof(IOleUndoManager).GUID;
			Guid guidService = riid;
			IntPtr ppvObject = IntPtr.Zero;
			// The undo manager is requested as a service of the document, using its own interface
			// GUID as the service id.
			var hr = sp.QueryService(ref guidService, ref riid, out ppvObject);
			if (hr.Failed)
			{
				if (ppvObject != IntPtr.Zero)
					Marshal.Release(ppvObject);
				return null;
			}
			if (ppvObject == IntPtr.Zero)
				return null;
			try
			{
				return Marshal.GetObjectForIUnknown(ppvObject) as IOleUndoManager;
			}
			finally
			{
				// The runtime wrapper holds its own reference, so the raw pointer from
				// QueryService is released.
				Marshal.Release(ppvObject);
			}
		}

		#endregion Undo state
		#endregion File.Open.Code
	}
}
