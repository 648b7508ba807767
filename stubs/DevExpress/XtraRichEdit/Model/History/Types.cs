// Stand-in for DevExpress.XtraRichEdit.Model.History (DevExpress): RichEditHistoryItem, an undoable
// change of a rich-text piece table.
using System;

namespace DevExpress.XtraRichEdit.Model.History
{
	/// <summary>An undoable change of a rich-text piece table.</summary>
	public class RichEditHistoryItem : DevExpress.Office.History.HistoryItem
	{
		/// <summary>Makes a change of <paramref name="pieceTable"/>.</summary>
		public RichEditHistoryItem(PieceTable pieceTable)
			: base(pieceTable.DocumentModel)
		{
			PieceTable = pieceTable;
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The document model.</summary>
		public new DocumentModel DocumentModel => PieceTable.DocumentModel;
	}
}
