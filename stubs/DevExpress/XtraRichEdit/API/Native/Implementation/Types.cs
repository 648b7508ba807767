// Stand-in for DevExpress.XtraRichEdit.API.Native.Implementation (DevExpress): the document API's
// objects over the model: NativeDocument (the document of an inner document server),
// NativeSubDocument, NativeDocumentRange, NativeDocumentPosition (with its model position) and
// NativeParagraph (with its model paragraph).
using System;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.API.Native.Implementation
{
	/// <summary>The document of an inner document server, over the main piece table of its model.</summary>
	public class NativeDocument : Document
	{
		/// <summary>Makes the document of <paramref name="pieceTable"/> for <paramref name="server"/>.</summary>
		protected internal NativeDocument(PieceTable pieceTable, InnerRichEditDocumentServer server)
			: base(pieceTable)
		{
			Server = server;
		}

		/// <summary>The inner document server.</summary>
		public InnerRichEditDocumentServer Server { get; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => PieceTable.DocumentModel;
	}

	/// <summary>A part of a document, over a piece table.</summary>
	public class NativeSubDocument : SubDocument
	{
		/// <summary>Makes the sub-document of <paramref name="pieceTable"/>.</summary>
		public NativeSubDocument(PieceTable pieceTable)
			: base(pieceTable)
		{
		}
	}

	/// <summary>A position of a model piece table.</summary>
	public class ModelPosition
	{
		/// <summary>Makes the position.</summary>
		public ModelPosition(PieceTable pieceTable, DocumentLogPosition logPosition)
		{
			PieceTable = pieceTable;
			LogPosition = logPosition;
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The offset.</summary>
		public DocumentLogPosition LogPosition { get; }
	}

	/// <summary>A position of a document, over a model position.</summary>
	public class NativeDocumentPosition : DocumentPosition
	{
		/// <summary>Makes the position.</summary>
		public NativeDocumentPosition(PieceTable pieceTable, DocumentLogPosition logPosition)
			: base(pieceTable, logPosition)
		{
		}

		/// <summary>The model position.</summary>
		public ModelPosition Position => new ModelPosition(ModelPieceTable, LogPosition);

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable => ModelPieceTable;
	}

	/// <summary>A range of a document, over model positions.</summary>
	public class NativeDocumentRange : DocumentRange
	{
		/// <summary>Makes the range.</summary>
		public NativeDocumentRange(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end)
			: base(pieceTable, start, end)
		{
		}

		/// <summary>The start.</summary>
		public new NativeDocumentPosition Start => new NativeDocumentPosition(ModelPieceTable, StartPosition);

		/// <summary>The end.</summary>
		public new NativeDocumentPosition End => new NativeDocumentPosition(ModelPieceTable, EndPosition);
	}

	/// <summary>A paragraph of a document, over a model paragraph.</summary>
	public class NativeParagraph : Paragraph
	{
		/// <summary>Makes the paragraph of <paramref name="paragraph"/>.</summary>
		public NativeParagraph(DevExpress.XtraRichEdit.Model.Paragraph paragraph)
			: base(paragraph)
		{
		}

		/// <summary>The model paragraph.</summary>
		public DevExpress.XtraRichEdit.Model.Paragraph InnerParagraph => ModelParagraph;
	}
}
