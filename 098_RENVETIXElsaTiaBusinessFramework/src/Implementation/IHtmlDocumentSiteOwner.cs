/*
 * Extends IActiveXSiteOwner with what a hosted HTML document site needs from its owner: tab and
 * scroll-bar settings, the WPF Dispatcher, and hooks for data-object filtering, OLE commands,
 * service queries, zoom, focus and key translation.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
	using System;
	using System.Windows.Input;
	using System.Windows.Threading;
	using ElsaTia.BusinessFramework.HtmlControls.Internals;
	using ElsaTia.Com;
	using ElsaTia.Com.Ole;

	internal interface IHtmlDocumentSiteOwner : IActiveXSiteOwner
	{
		bool AcceptsTab { get; }

		bool ShowScrollBars { get; }

		Dispatcher Dispatcher { get; }

		/// <summary>
		/// Reports success as an HRESULT and passes the resulting data object back through the out
		/// parameter.
		/// </summary>
		HRESULT FilterDataObject(System.Runtime.InteropServices.ComTypes.IDataObject dataObject, out System.Runtime.InteropServices.ComTypes.IDataObject returnDataObject);

		void OnUpdateUI();

		HRESULT OleCommandTargetExecute(Guid commandGroup, int nCmdID, OLECMDEXECOPT options, ref object inputValue, out object returnValue);

		void MoveFocusCallback(object direction);

		void OnZoomPercentChanged(int zoomPercent);

		object QueryService(Guid service);

		bool TranslateInput(Key key, ModifierKeys modifiers);
	}
}
