// Stand-in for DevExpress.XtraRichEdit.Internal (DevExpress): InnerRichEditDocumentServer, InnerRichEditControl, InternalRichEditDocumentServer, IInnerRichEditDocumentServerOwner, IInnerRichEditControlOwner, IDocumentImportManagerService, DocumentFormatsDependencies, RichEditDocumentFormatsDependecies.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Internal
{
	/// <summary>The inner document server: the document model and its native document.</summary>
	public class InnerRichEditDocumentServer
	{
	}

	/// <summary>The inner part of a rich-text control.</summary>
	public class InnerRichEditControl : InnerRichEditDocumentServer
	{
	}

	/// <summary>The document server behind a RichEditDocumentServer.</summary>
	public class InternalRichEditDocumentServer : IInnerRichEditDocumentServerOwner
	{
	}

	/// <summary>The owner of an inner document server.</summary>
	public interface IInnerRichEditDocumentServerOwner
	{
	}

	/// <summary>The owner of an inner control.</summary>
	public interface IInnerRichEditControlOwner : IInnerRichEditDocumentServerOwner
	{
	}

	/// <summary>The registry of importers of a control.</summary>
	public interface IDocumentImportManagerService
	{
	}

	/// <summary>What a document model needs of the document formats.</summary>
	public class DocumentFormatsDependencies
	{
	}

	/// <summary>Makes the document formats' dependencies.</summary>
	public static class RichEditDocumentFormatsDependecies
	{
	}
}
