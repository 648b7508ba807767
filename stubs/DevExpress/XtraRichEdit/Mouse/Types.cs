// Stand-in for DevExpress.XtraRichEdit.Mouse (DevExpress): RichEditMouseHandler, the mouse handler of
// a rich-text control.
using System;

namespace DevExpress.XtraRichEdit.Mouse
{
	/// <summary>Handles the mouse of a rich-text control.</summary>
	public class RichEditMouseHandler
	{
		/// <summary>Makes the mouse handler of <paramref name="control"/>.</summary>
		public RichEditMouseHandler(IRichEditControl control) { Control = control; }

		/// <summary>The control.</summary>
		public IRichEditControl Control { get; }
	}
}
