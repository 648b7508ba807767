// Stand-in part of the HTML control: see the top comment of Internals/ActiveXHost.cs. This host
// treats the attached control as the HTML document and hands the document's events and commands
// to the control built on it.
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
	using System;
	using System.Windows.Input;
	using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;
	using RENVETIX.ElsaTia.Com;
	using RENVETIX.ElsaTia.Com.Ole;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.MsHtml;
	using ActiveXHost = RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.ActiveXHost;

	/// <summary>
	/// Hosts the HTML document: its load state, its commands and its events.
	/// </summary>
	public abstract class HtmlDocumentHost : ActiveXHost
	{
		#region Document

		/// <summary>
		/// The HTML document; throws while no document is attached.
		/// </summary>
		public IHTMLDocument2 Document
			=> DocumentOrNull ?? throw new InvalidOperationException("No HTML document is attached.".NlsNeutral());

		/// <summary>
		/// The HTML document, or null while none is attached.
		/// </summary>
		public IHTMLDocument2 DocumentOrNull => IsDisposed ? null : AxInstance as IHTMLDocument2;

		/// <summary>
		/// True once the document has loaded completely.
		/// </summary>
		public bool IsLoadCompleted { get; private set; }

		/// <summary>
		/// Called once the document has loaded completely.
		/// </summary>
		protected virtual void OnLoadCompleted()
		{
		}

		/// <summary>
		/// Called when the scrollable size of the document changed.
		/// </summary>
		protected virtual void OnExtentChanged()
		{
		}

		/// <summary>
		/// Marks the document as saved.
		/// </summary>
		protected virtual void ClearDirty()
		{
		}

		#endregion

		#region Site owner

		private static readonly Guid MsHtmlCommandGroup = new Guid("DE4BA900-59CA-11CF-9592-444553540000");
		private static readonly Guid EditStateCommandGroup = new Guid("3050f4b6-98b5-11cf-bb82-00aa00bdce0b");

		/// <summary>
		/// True if the Tab key is typed into the document rather than moving the focus.
		/// </summary>
		public bool AcceptsTab { get; set; }

		/// <summary>
		/// True if the document shows its own scroll bars.
		/// </summary>
		public bool ShowScrollBars { get; set; } = true;

		/// <summary>
		/// Called when the document's commands may have changed their state.
		/// </summary>
		public virtual void OnUpdateUI()
		{
			CommandManager.InvalidateRequerySuggested();
		}

		/// <summary>
		/// Runs a command that the document sends to its host: commands of the HTML group and of
		/// the edit state group go to the typed overloads, others are not supported.
		/// </summary>
		public HRESULT OleCommandTargetExecute(Guid commandGroup, int nCmdID, OLECMDEXECOPT options, ref object inputValue, out object returnValue)
		{
			if (commandGroup == MsHtmlCommandGroup)
				return OleCommandTargetExecute((MsHtmlCommandId)nCmdID, options, ref inputValue, out returnValue);

			if (commandGroup == EditStateCommandGroup)
				return OleCommandTargetExecute((EditStateCommandId)nCmdID, options, ref inputValue, out returnValue);

			returnValue = null;
			return HRESULT.OLECMDERR_E_NOTSUPPORTED;
		}

		/// <summary>
		/// Runs an edit state command; none is supported here.
		/// </summary>
		protected virtual HRESULT OleCommandTargetExecute(EditStateCommandId command, OLECMDEXECOPT options, ref object inputValue, out object returnValue)
		{
			returnValue = null;
			return HRESULT.OLECMDERR_E_NOTSUPPORTED;
		}

		/// <summary>
		/// Runs a command of the HTML group; none is supported here.
		/// </summary>
		protected virtual HRESULT OleCommandTargetExecute(MsHtmlCommandId command, OLECMDEXECOPT options, ref object inputValue, out object returnValue)
		{
			returnValue = null;
			return HRESULT.OLECMDERR_E_NOTSUPPORTED;
		}

		/// <summary>
		/// Moves the keyboard focus out of the document in the given direction.
		/// </summary>
		public void MoveFocusCallback(object direction)
		{
			MoveFocus(new TraversalRequest((FocusNavigationDirection)direction));
		}

		/// <summary>
		/// Called when the document's zoom changed.
		/// </summary>
		public virtual void OnZoomPercentChanged(int zoomPercent)
		{
		}

		/// <summary>
		/// The host offers no services to the document.
		/// </summary>
		public virtual object QueryService(Guid service)
		{
			return null;
		}

		/// <summary>
		/// A key the document does not handle; false lets the document go on.
		/// </summary>
		public virtual bool TranslateInput(Key key, ModifierKeys modifiers)
		{
			return false;
		}

		#endregion

		#region Document events

		/// <summary>
		/// This host.
		/// </summary>
		public ActiveXHost Host => this;

		public virtual void OnHtmlFocusIn(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlFocusOut(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlKeyDown(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlKeyUp(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlMouseDown(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlMouseMove(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlMouseUp(IHTMLEventObj evtObj)
		{
		}

		public virtual void OnHtmlSelectionChange(IHTMLEventObj evtObj)
		{
		}

		/// <summary>
		/// True lets the document start the selection.
		/// </summary>
		public virtual bool OnHtmlSelectStart(IHTMLEventObj evtObj)
		{
			return true;
		}

		/// <summary>
		/// True lets the document handle the click.
		/// </summary>
		public virtual bool OnHtmlClick(IHTMLEventObj evtObj)
		{
			return true;
		}

		/// <summary>
		/// Moves the focus on when Tab is pressed in a document that does not take tabs; true if
		/// the key was used so.
		/// </summary>
		public virtual bool SimulateTabEnter()
		{
			if (AcceptsTab)
				return false;

			var modifiers = Keyboard.Modifiers;
			return MoveFocus(new TraversalRequest((modifiers & ModifierKeys.Shift) != 0
				? FocusNavigationDirection.Previous
				: FocusNavigationDirection.Next));
		}

		/// <summary>
		/// Marks the load as completed once the document is ready.
		/// </summary>
		public void OnReadyStateChange()
		{
			if (IsLoadCompleted || DocumentOrNull?.readyState != "complete".NlsNeutral())
				return;

			IsLoadCompleted = true;
			OnLoadCompleted();
		}

		#endregion
	}
}
