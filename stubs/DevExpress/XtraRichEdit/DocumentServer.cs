// Stand-in for the main types of the rich-text library (DevExpress.XtraRichEdit): DocumentFormat,
// IRichEditControl, RichEditDocumentServer (a document without user interface), the exporter
// registry (IDocumentExportManagerService) and DocumentCapability.
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.Office;
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit
{
	/// <summary>A document format, identified by a number.</summary>
	public sealed class DocumentFormat : IEquatable<DocumentFormat>
	{
		/// <summary>Makes the format numbered <paramref name="value"/>.</summary>
		public DocumentFormat(int value) { Value = value; }

		/// <summary>The format's number.</summary>
		public int Value { get; }

		/// <summary>No format.</summary>
		public static readonly DocumentFormat Undefined = new DocumentFormat(0);
		/// <summary>Plain text.</summary>
		public static readonly DocumentFormat PlainText = new DocumentFormat(1);
		/// <summary>RTF.</summary>
		public static readonly DocumentFormat Rtf = new DocumentFormat(2);
		/// <summary>HTML.</summary>
		public static readonly DocumentFormat Html = new DocumentFormat(3);
		/// <summary>Office Open XML (.docx).</summary>
		public static readonly DocumentFormat OpenXml = new DocumentFormat(4);
		/// <summary>Word 97-2003 (.doc).</summary>
		public static readonly DocumentFormat Doc = new DocumentFormat(7);

		/// <summary>Equal when the numbers are.</summary>
		public bool Equals(DocumentFormat other) => other is not null && Value == other.Value;

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as DocumentFormat);

		/// <inheritdoc/>
		public override int GetHashCode() => Value;

		/// <inheritdoc/>
		public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>Equal when both are null or the numbers are equal.</summary>
		public static bool operator ==(DocumentFormat a, DocumentFormat b) => a is null ? b is null : a.Equals(b);

		/// <summary>Not equal.</summary>
		public static bool operator !=(DocumentFormat a, DocumentFormat b) => !(a == b);
	}

	/// <summary>Whether a capability of the control is on, off or hidden.</summary>
	public enum DocumentCapability
	{
		/// <summary>As the control decides.</summary>
		Default,
		/// <summary>Off.</summary>
		Disabled,
		/// <summary>On.</summary>
		Enabled,
		/// <summary>Off and not shown.</summary>
		Hidden,
	}

	/// <summary>A rich-text control: its document model and services.</summary>
	public interface IRichEditControl : IServiceProvider
	{
		/// <summary>The document.</summary>
		Document Document { get; }

		/// <summary>The document model.</summary>
		DocumentModel DocumentModel { get; }

		/// <summary>Gives the control the keyboard focus.</summary>
		bool Focus();

		/// <summary>Shows the print dialog.</summary>
		void ShowPrintDialog();
	}

	/// <summary>The registry of exporters of a control.</summary>
	public interface IDocumentExportManagerService
	{
		/// <summary>Registers an exporter (it replaces one of the same format).</summary>
		void RegisterExporter(IExporter<DocumentFormat, bool> exporter);

		/// <summary>Removes an exporter.</summary>
		void UnregisterExporter(IExporter<DocumentFormat, bool> exporter);

		/// <summary>The registered exporters.</summary>
		IList<IExporter<DocumentFormat, bool>> GetExporters();
	}

	/// <summary>The registry of exporters of a control.</summary>
	public class DocumentExportManagerService : IDocumentExportManagerService
	{
		private readonly List<IExporter<DocumentFormat, bool>> exporters = new List<IExporter<DocumentFormat, bool>>();

		/// <inheritdoc/>
		public void RegisterExporter(IExporter<DocumentFormat, bool> exporter)
		{
			exporters.RemoveAll(e => e.Format == exporter.Format);
			exporters.Add(exporter);
		}

		/// <inheritdoc/>
		public void UnregisterExporter(IExporter<DocumentFormat, bool> exporter) => exporters.Remove(exporter);

		/// <inheritdoc/>
		public IList<IExporter<DocumentFormat, bool>> GetExporters() => exporters.ToArray();
	}

	/// <summary>The services of a control or server, by type.</summary>
	public class ServiceContainer : IServiceProvider
	{
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		/// <summary>Makes a container with the import and export registries.</summary>
		public ServiceContainer()
		{
			services[typeof(IDocumentExportManagerService)] = new DocumentExportManagerService();
			services[typeof(IDocumentImportManagerService)] = new DocumentImportManagerService();
		}

		/// <inheritdoc/>
		public object GetService(Type serviceType) => services.TryGetValue(serviceType, out var service) ? service : null;

		/// <summary>The service of type <typeparamref name="T"/>, or null.</summary>
		public T GetService<T>() where T : class => GetService(typeof(T)) as T;

		/// <summary>Replaces the service of type <typeparamref name="T"/>.</summary>
		public void ReplaceService<T>(T service) where T : class => services[typeof(T)] = service;

		/// <summary>Adds or replaces the service of type <paramref name="serviceType"/>.</summary>
		public void AddService(Type serviceType, object service) => services[serviceType] = service;
	}

	/// <summary>
	/// Loads a document into a model through the importer registered for its format (for plain
	/// text, the text itself), and saves it through the registered exporter.
	/// </summary>
	internal static class DocumentIO
	{
		public static bool Load(ServiceContainer services, DocumentModel model, Stream stream, DocumentFormat format)
		{
			var importer = services.GetService<IDocumentImportManagerService>()?.GetImporter(format);
			if (importer != null)
				return importer.LoadDocument(model, stream, importer.SetupLoading());
			using var reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 4096, true);
			var text = reader.ReadToEnd();
			if (format == DocumentFormat.Rtf)
				text = RtfText.ToPlainText(text);
			model.BeginSetContent();
			var input = new InputPosition(model.MainPieceTable);
			var lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (var i = 0; i < lines.Length; i++)
			{
				if (i > 0) model.MainPieceTable.InsertParagraphCore(input);
				model.MainPieceTable.InsertTextCore(input, lines[i]);
			}
			model.EndSetContent(DocumentModelChangeType.LoadNewDocument, false, null);
			return true;
		}

		public static bool Save(ServiceContainer services, DocumentModel model, Stream stream, DocumentFormat format)
		{
			foreach (var exporter in services.GetService<IDocumentExportManagerService>()?.GetExporters() ?? Array.Empty<IExporter<DocumentFormat, bool>>())
				if (exporter.Format == format)
					return exporter.SaveDocument(model, stream, exporter.SetupSaving());
			var text = model.MainPieceTable.GetText();
			text = text.Substring(0, Math.Max(0, text.Length - 1)).Replace("\r", Environment.NewLine);
			using var writer = new StreamWriter(stream, new System.Text.UTF8Encoding(false), 4096, true);
			writer.Write(text);
			return true;
		}
	}

	/// <summary>
	/// A rich-text document without user interface: its document, model and services; pages are
	/// painted through <see cref="BeforePagePaint"/>.
	/// </summary>
	public class RichEditDocumentServer : IRichEditControl, IDisposable
	{
		private InternalRichEditDocumentServer innerServer;
		private readonly ServiceContainer services = new ServiceContainer();

		/// <summary>Makes an empty document.</summary>
		public RichEditDocumentServer() { }

		/// <summary>The server behind this one.</summary>
		public InternalRichEditDocumentServer InnerServer => innerServer ??= CreateInternalDocumentServer();

		/// <summary>Makes the server behind this one.</summary>
		protected virtual InternalRichEditDocumentServer CreateInternalDocumentServer() =>
			new InternalRichEditDocumentServer(RichEditDocumentFormatsDependecies.CreateDocumentFormatsDependecies());

		/// <summary>The document.</summary>
		public Document Document => InnerServer.InnerServer.Document;

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => InnerServer.InnerServer.DocumentModel;

		/// <summary>The unit of the document's measures.</summary>
		public DocumentUnit Unit { get => Document.Unit; set => Document.Unit = value; }

		/// <summary>The whole text.</summary>
		public string Text
		{
			get => Document.Text;
			set
			{
				Document.Delete(Document.Range);
				Document.InsertText(Document.Range.Start, value ?? string.Empty);
			}
		}

		/// <summary>Raised before a page is painted; a handler may give its own painter.</summary>
		public event EventHandler<BeforePagePaintEventArgs> BeforePagePaint;

		/// <summary>Raises <see cref="BeforePagePaint"/>.</summary>
		protected void RaiseBeforePagePaint(BeforePagePaintEventArgs e) => BeforePagePaint?.Invoke(this, e);

		private DevExpress.XtraRichEdit.API.Layout.DocumentLayout documentLayout;

		/// <summary>The layout of the document.</summary>
		public DevExpress.XtraRichEdit.API.Layout.DocumentLayout DocumentLayout => documentLayout ??= new DevExpress.XtraRichEdit.API.Layout.DocumentLayout(() => Document);

		/// <summary>Whether pages can be printed on this machine (where System.Drawing printing works).</summary>
		public bool IsPrintingAvailable => OperatingSystem.IsWindows();

		/// <summary>
		/// Paints page <paramref name="pageIndex"/> on <paramref name="graphics"/>: with the painter that a
		/// <see cref="BeforePagePaint"/> handler gives, else with a plain one.
		/// </summary>
		public void PaintPage(int pageIndex, System.Drawing.Graphics graphics)
		{
			var page = DocumentLayout.GetPage(pageIndex);
			if (page == null)
				return;
			var args = new BeforePagePaintEventArgs(page, DevExpress.XtraRichEdit.API.Layout.CanvasOwnerType.Page);
			RaiseBeforePagePaint(args);
			var painter = args.Painter ?? new DevExpress.XtraRichEdit.API.Layout.PagePainter();
			painter.Canvas = new DevExpress.XtraRichEdit.API.Layout.PageCanvas(graphics);
			painter.DrawPage(page);
		}

		/// <inheritdoc/>
		public object GetService(Type serviceType) => services.GetService(serviceType);

		/// <summary>The service of type <typeparamref name="T"/>, or null.</summary>
		public T GetService<T>() where T : class => services.GetService<T>();

		/// <summary>Replaces the service of type <typeparamref name="T"/>.</summary>
		public void ReplaceService<T>(T service) where T : class => services.ReplaceService(service);

		/// <summary>Loads a document of <paramref name="format"/> from <paramref name="stream"/>.</summary>
		public bool LoadDocument(Stream stream, DocumentFormat format) => DocumentIO.Load(services, DocumentModel, stream, format);

		/// <summary>Saves the document in <paramref name="format"/> to <paramref name="stream"/>.</summary>
		public bool SaveDocument(Stream stream, DocumentFormat format) => DocumentIO.Save(services, DocumentModel, stream, format);

		/// <inheritdoc/>
		public bool Focus() => false;

		/// <summary>Shows no print dialog: a server has no user interface.</summary>
		public void ShowPrintDialog() { }

		/// <inheritdoc/>
		public void Dispose() => DocumentModel.Dispose();
	}
}
