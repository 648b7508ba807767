// Stand-in for DevExpress.XtraRichEdit.API.Native.Implementation (DevExpress): NativeDocument, NativeSubDocument, NativeDocumentRange, NativeParagraph.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native.Implementation
{
	/// <summary>The document of an inner document server, over its document model.</summary>
	public class NativeDocument : DevExpress.XtraRichEdit.API.Native.Document
	{
	}

	/// <summary>A part of a document, over a piece table.</summary>
	public class NativeSubDocument : DevExpress.XtraRichEdit.API.Native.SubDocument
	{
	}

	/// <summary>A range of a document over model positions.</summary>
	public class NativeDocumentRange : DevExpress.XtraRichEdit.API.Native.DocumentRange
	{
	}

	/// <summary>A paragraph of a document over a model paragraph.</summary>
	public class NativeParagraph : DevExpress.XtraRichEdit.API.Native.Paragraph
	{
	}
}
