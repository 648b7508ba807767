/*
 * Declares what an owner of an MSHTML document must supply: its ActiveX host, window, ambient
 * properties and COM instance, plus handlers for focus, key, mouse, selection, click, scroll, drag
 * and ready-state events.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
	using System.Windows.Input;
	using ElsaTia.BusinessFramework.HtmlControls.Internals;
	using ElsaTia.MsHtml;

	internal interface IHtmlDocumentEventsOwner
	{
		bool AcceptsTab { get; }

		ActiveXHost Host { get; }

		ActiveXWindow ActiveXWindow { get; }

		AmbientProperties AmbientProperties { get; }

		object AxInstance { get; }

		void OnHtmlFocusIn(IHTMLEventObj evtObj);

		void OnHtmlFocusOut(IHTMLEventObj evtObj);

		void OnHtmlKeyDown(IHTMLEventObj evtObj);

		void OnHtmlKeyUp(IHTMLEventObj evtObj);

		void OnHtmlMouseDown(IHTMLEventObj evtObj);

		void OnHtmlMouseMove(IHTMLEventObj evtObj);

		void OnHtmlMouseUp(IHTMLEventObj evtObj);

		void OnReadyStateChange();

		void OnHtmlSelectionChange(IHTMLEventObj evtObj);

		bool OnHtmlSelectStart(IHTMLEventObj evtObj);

		/// <summary>
		/// Unlike most handlers, this one receives the wheel delta and WPF modifier keys rather
		/// than an IHTMLEventObj.
		/// </summary>
		bool OnMouseWheel(int wheelDelta, ModifierKeys modifiers);

		bool OnHtmlClick(IHTMLEventObj evtObj);

		void OnScroll();

		void OnDragEnter();

		bool SimulateTabEnter();
	}
}
