// Stand-in for DevExpress.XtraRichEdit (DevExpress): IRichEditControl, RichEditDocumentServer, DocumentFormat, RichEditClipboardMode, BeforePagePaintEventArgs, HyperlinkClickEventArgs, IDocumentExportManagerService, RichEditHitTestResult, HitTestManager.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit
{
	/// <summary>A rich-text control: its document model and services.</summary>
	public interface IRichEditControl
	{
	}

	/// <summary>A rich-text document without a user interface.</summary>
	public class RichEditDocumentServer
	{
	}

	/// <summary>A document format (RTF, plain text, OpenXML, ...).</summary>
	public class DocumentFormat
	{
	}

	/// <summary>Whether a control uses the clipboard.</summary>
	public enum RichEditClipboardMode
	{
		/// <summary>Enabled.</summary>
		Enabled,
		/// <summary>Disabled.</summary>
		Disabled,
	}

	/// <summary>The arguments of the event raised before a page is painted.</summary>
	public class BeforePagePaintEventArgs : System.EventArgs
	{
	}

	/// <summary>The arguments of a click on a hyperlink.</summary>
	public class HyperlinkClickEventArgs : System.EventArgs
	{
	}

	/// <summary>The registry of exporters of a control.</summary>
	public interface IDocumentExportManagerService
	{
	}

	/// <summary>What lies at a point of a page.</summary>
	public class RichEditHitTestResult
	{
	}

	/// <summary>Finds what lies at a point of a laid-out document.</summary>
	public class HitTestManager
	{
	}
}
