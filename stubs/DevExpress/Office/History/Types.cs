// Stand-in for DevExpress.Office.History (DevExpress): DocumentHistory, HistoryItem.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.History
{
	/// <summary>The undo history of a document model.</summary>
	public class DocumentHistory
	{
	}

	/// <summary>An undoable change.</summary>
	public class HistoryItem
	{
	}
}
