// Stand-in for DevExpress.XtraRichEdit (DevExpress): RichEditClipboardMode, BeforePagePaintEventArgs, HyperlinkClickEventArgs, DocumentLayoutUnit.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit
{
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
		/// <summary>Makes the arguments for <paramref name="page"/>.</summary>
		public BeforePagePaintEventArgs(DevExpress.XtraRichEdit.API.Layout.LayoutPage page, DevExpress.XtraRichEdit.API.Layout.CanvasOwnerType canvasOwnerType)
		{
			Page = page;
			CanvasOwnerType = canvasOwnerType;
		}

		/// <summary>The page.</summary>
		public DevExpress.XtraRichEdit.API.Layout.LayoutPage Page { get; }

		/// <summary>What owns the canvas painted on.</summary>
		public DevExpress.XtraRichEdit.API.Layout.CanvasOwnerType CanvasOwnerType { get; }

		/// <summary>The painter of the page; a handler may give its own.</summary>
		public DevExpress.XtraRichEdit.API.Layout.PagePainter Painter { get; set; }
	}

}

namespace DevExpress.XtraRichEdit
{
	/// <summary>The arguments of a click on a hyperlink.</summary>
	public class HyperlinkClickEventArgs : System.EventArgs
	{
		/// <summary>Makes the arguments for <paramref name="hyperlink"/>.</summary>
		public HyperlinkClickEventArgs(DevExpress.XtraRichEdit.API.Native.Hyperlink hyperlink) { Hyperlink = hyperlink; }

		/// <summary>The hyperlink clicked.</summary>
		public DevExpress.XtraRichEdit.API.Native.Hyperlink Hyperlink { get; }

		/// <summary>Whether a handler handled the click.</summary>
		public bool Handled { get; set; }
	}
}

namespace DevExpress.XtraRichEdit
{
	/// <summary>The unit of a layout's measures.</summary>
	public enum DocumentLayoutUnit
	{
		/// <summary>Document units (1/300 inch).</summary>
		Document,
		/// <summary>Twips (1/1440 inch).</summary>
		Twip,
		/// <summary>Pixels.</summary>
		Pixel,
	}
}
