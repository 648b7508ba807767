// Stand-in for DevExpress.XtraRichEdit.Model.History (DevExpress): RichEditHistoryItem.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Model.History
{
	/// <summary>An undoable change of a rich-text document.</summary>
	public class RichEditHistoryItem : DevExpress.Office.History.HistoryItem
	{
	}
}
