// Stand-in for the inner document servers of the rich-text library (DevExpress.XtraRichEdit.Internal):
// InnerRichEditDocumentServer (the document model and its native document, made on first use by
// overridable factory methods), InnerRichEditControl (the inner part of a control),
// InternalRichEditDocumentServer (behind a RichEditDocumentServer), their owners, the document
// formats' dependencies, and the import service.
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Mouse;

namespace DevExpress.XtraRichEdit.Internal
{
	/// <summary>What a document model needs of the document formats.</summary>
	public class DocumentFormatsDependencies
	{
	}

	/// <summary>Makes the document formats' dependencies.</summary>
	public static class RichEditDocumentFormatsDependecies
	{
		/// <summary>Makes the dependencies of the rich-text document formats.</summary>
		public static DocumentFormatsDependencies CreateDocumentFormatsDependecies() => new DocumentFormatsDependencies();
	}

	/// <summary>The owner of an inner document server.</summary>
	public interface IInnerRichEditDocumentServerOwner
	{
		/// <summary>What the documents need of the document formats.</summary>
		DocumentFormatsDependencies DocumentFormatsDependencies { get; }
	}

	/// <summary>The owner of an inner control.</summary>
	public interface IInnerRichEditControlOwner : IInnerRichEditDocumentServerOwner
	{
		/// <summary>Makes the mouse handler of the control.</summary>
		RichEditMouseHandler CreateMouseHandler();
	}

	/// <summary>The registry of importers of a control.</summary>
	public interface IDocumentImportManagerService
	{
		/// <summary>Registers an importer.</summary>
		void RegisterImporter(DevExpress.Office.Internal.IImporter<DocumentFormat, bool> importer);

		/// <summary>Removes an importer.</summary>
		void UnregisterImporter(DevExpress.Office.Internal.IImporter<DocumentFormat, bool> importer);

		/// <summary>The registered importers.</summary>
		IList<DevExpress.Office.Internal.IImporter<DocumentFormat, bool>> GetImporters();

		/// <summary>The importer of <paramref name="format"/>, or null.</summary>
		DevExpress.Office.Internal.IImporter<DocumentFormat, bool> GetImporter(DocumentFormat format);
	}

	/// <summary>The registry of importers of a control.</summary>
	public class DocumentImportManagerService : IDocumentImportManagerService
	{
		private readonly List<DevExpress.Office.Internal.IImporter<DocumentFormat, bool>> importers = new List<DevExpress.Office.Internal.IImporter<DocumentFormat, bool>>();

		/// <inheritdoc/>
		public void RegisterImporter(DevExpress.Office.Internal.IImporter<DocumentFormat, bool> importer)
		{
			importers.RemoveAll(i => Equals(i.Format, importer.Format));
			importers.Add(importer);
		}

		/// <inheritdoc/>
		public void UnregisterImporter(DevExpress.Office.Internal.IImporter<DocumentFormat, bool> importer) => importers.Remove(importer);

		/// <inheritdoc/>
		public IList<DevExpress.Office.Internal.IImporter<DocumentFormat, bool>> GetImporters() => importers.ToArray();

		/// <inheritdoc/>
		public DevExpress.Office.Internal.IImporter<DocumentFormat, bool> GetImporter(DocumentFormat format) => importers.Find(i => Equals(i.Format, format));
	}

	/// <summary>
	/// The inner document server: the document model and its native document, made on first use
	/// by <see cref="CreateDocumentModelCore"/> and <see cref="CreateNativeDocument"/>.
	/// </summary>
	public class InnerRichEditDocumentServer
	{
		private float dpiX = 96f;
		private float dpiY = 96f;
		private DocumentModel documentModel;
		private NativeDocument document;

		/// <summary>Makes the inner server of <paramref name="owner"/>.</summary>
		public InnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner)
		{
			Owner = owner;
		}

		/// <summary>Makes the inner server of <paramref name="owner"/> over <paramref name="documentModel"/>.</summary>
		public InnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner, DocumentModel documentModel)
			: this(owner)
		{
			this.documentModel = documentModel;
			DocumentModelTemplate = documentModel;
		}

		/// <summary>The owner.</summary>
		public IInnerRichEditDocumentServerOwner Owner { get; }

		/// <summary>The horizontal resolution.</summary>
		public float DpiX => dpiX;

		/// <summary>The vertical resolution.</summary>
		public float DpiY => dpiY;

		/// <summary>The model that new documents are made like.</summary>
		public DocumentModel DocumentModelTemplate { get; private set; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel
		{
			get
			{
				if (documentModel == null)
				{
					documentModel = CreateDocumentModelCore();
					DocumentModelTemplate ??= documentModel;
				}
				return documentModel;
			}
		}

		/// <summary>The document over the model's main piece table.</summary>
		public NativeDocument Document => document ??= CreateNativeDocument();

		/// <summary>Makes the document model.</summary>
		protected virtual DocumentModel CreateDocumentModelCore() =>
			new DocumentModel(Owner?.DocumentFormatsDependencies ?? new DocumentFormatsDependencies(), DpiX, DpiY);

		/// <summary>Makes the document over the model.</summary>
		protected virtual NativeDocument CreateNativeDocument() => new NativeDocument(DocumentModel.MainPieceTable, this);

		/// <summary>Makes the document anew after the model was replaced.</summary>
		protected internal void ResetDocument() => document = null;
	}

	/// <summary>The inner part of a rich-text control.</summary>
	public class InnerRichEditControl : InnerRichEditDocumentServer
	{
		/// <summary>Makes the inner control of <paramref name="owner"/>.</summary>
		public InnerRichEditControl(IInnerRichEditControlOwner owner)
			: base(owner)
		{
		}

		/// <summary>The owner.</summary>
		public new IInnerRichEditControlOwner Owner => (IInnerRichEditControlOwner)base.Owner;

		/// <summary>True when there is a change to undo.</summary>
		public bool CanUndo => DocumentModel.History.CanUndo;

		/// <summary>True when there is an undone change to redo.</summary>
		public bool CanRedo => DocumentModel.History.CanRedo;
	}

	/// <summary>The document server behind a RichEditDocumentServer.</summary>
	public class InternalRichEditDocumentServer : IInnerRichEditDocumentServerOwner
	{
		private InnerRichEditDocumentServer innerServer;
		private readonly DocumentModel documentModel;

		/// <summary>Makes a server whose documents use <paramref name="documentFormatsDependencies"/>.</summary>
		public InternalRichEditDocumentServer(DocumentFormatsDependencies documentFormatsDependencies)
		{
			DocumentFormatsDependencies = documentFormatsDependencies;
		}

		/// <summary>Makes a server over <paramref name="documentModel"/>.</summary>
		protected internal InternalRichEditDocumentServer(DocumentModel documentModel)
		{
			this.documentModel = documentModel;
			DocumentFormatsDependencies = documentModel?.DocumentFormatsDependencies ?? new DocumentFormatsDependencies();
		}

		/// <summary>What the documents need of the document formats.</summary>
		public DocumentFormatsDependencies DocumentFormatsDependencies { get; }

		/// <summary>The inner server.</summary>
		public InnerRichEditDocumentServer InnerServer => innerServer ??= CreateInnerServer(documentModel);

		/// <summary>Makes the inner server (over <paramref name="documentModel"/> where one is given).</summary>
		protected virtual InnerRichEditDocumentServer CreateInnerServer(DocumentModel documentModel) =>
			documentModel == null ? new InnerRichEditDocumentServer(this) : new InnerRichEditDocumentServer(this, documentModel);
	}
}
