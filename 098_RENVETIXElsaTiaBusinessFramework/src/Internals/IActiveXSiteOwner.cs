/*
 * Describes what an ActiveX site needs from the control that owns it: the control's ActiveXState,
 * bounds, window handles and OLE in-place object, and callbacks for in-place and UI activation and
 * deactivation, focus, rectangle changes, view invalidation and document property changes.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	using System;
	using System.Runtime.InteropServices;
	using ElsaTia.Com.Ole;

	internal interface IActiveXSiteOwner
	{
		ActiveXState ActiveXState { get; }

		AmbientProperties AmbientProperties { get; }

		IOleInPlaceObject AxOleInPlaceObject { get; }

		ActiveXWindow ActiveXWindow { get; }

		object AxInstance { get; }

		HandleRef AxWindowHandle { get; }

		COMRECT Bounds { get; }

		IntPtr ParentHandle { get; }

		void AttachWindow(IntPtr hwnd);

		void InvalidateOleView(ActiveXHost.InvalidateOleViewReason reason);

		ElsaTia.Com.HRESULT OnActiveXRectChange(COMRECT lprcPosRect);

		void OnDocumentPropertyChanged(int dispid);

		void OnInPlaceActivate();

		bool OnUIActivate();

		void OnUIDeactivate(bool undoable);

		void OleOnFocus(bool gotFocus);

		void OnInPlaceDeactivate();

		void SetActiveXState(ActiveXState value, string reason);
	}
}
