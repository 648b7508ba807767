// Stand-in for the node classes of the word-processing library (Aspose.Words): the document and
// its sections, bodies, headers and footers, paragraphs, runs, comments, comment ranges and
// bookmarks. Loading and saving is handed on to the stand-in's readers and writers
// (DocumentFormat.OpenXml for .docx, HtmlAgilityPack for HTML, RtfPipe for RTF (read as HTML),
// PDFsharp for PDF, plain text).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Fonts;
using Aspose.Words.Lists;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Settings;

namespace Aspose.Words
{
	/// <summary>The common part of a document.</summary>
	public abstract class DocumentBase : CompositeNode
	{
		internal int Version;

		/// <summary>Creates the document's own parts.</summary>
		protected DocumentBase() : base(null)
		{
			Document = this;
			Styles = new StyleCollection(this);
			FontInfos = new FontInfoCollection(this);
		}

		/// <summary>The styles.</summary>
		public StyleCollection Styles { get; }

		/// <summary>The fonts the document uses.</summary>
		public FontInfoCollection FontInfos { get; }

		/// <summary>Receives the warnings raised while loading and saving.</summary>
		public IWarningCallback WarningCallback { get; set; }

		/// <summary>Receives the requests for linked resources.</summary>
		public IResourceLoadingCallback ResourceLoadingCallback { get; set; }

		internal void Warn(WarningType type, WarningSource source, string description)
		{
			WarningCallback?.Warning(new WarningInfo(type, source, description));
		}
	}

	/// <summary>
	/// A word-processing document. A new document holds one section with one empty paragraph.
	/// </summary>
	public class Document : DocumentBase
	{
		/// <summary>A new blank document.</summary>
		public Document()
		{
			var section = new Section(this);
			AppendChild(section);
			section.AppendChild(new Body(this));
			section.Body.AppendChild(new Paragraph(this));
		}

		/// <summary>Opens a document file (the format is taken from the file).</summary>
		public Document(string fileName) : this(fileName, null)
		{
		}

		/// <summary>Opens a document file with the options.</summary>
		public Document(string fileName, LoadOptions loadOptions)
		{
			loadOptions ??= new LoadOptions();
			if (string.IsNullOrEmpty(loadOptions.BaseUri))
				loadOptions.BaseUri = Path.GetDirectoryName(Path.GetFullPath(fileName));
			using var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			Load(stream, Path.GetExtension(fileName), loadOptions);
		}

		/// <summary>Opens a document from a stream (the format is taken from its content).</summary>
		public Document(Stream stream) : this(stream, null)
		{
		}

		/// <summary>Opens a document from a stream with the options.</summary>
		public Document(Stream stream, LoadOptions loadOptions)
		{
			Load(stream, null, loadOptions ?? new LoadOptions());
		}

		private void Load(Stream stream, string extension, LoadOptions options)
		{
			WarningCallback = options.WarningCallback;
			ResourceLoadingCallback = options.ResourceLoadingCallback;
			using var memory = new MemoryStream();
			stream.CopyTo(memory);
			byte[] data = memory.ToArray();
			LoadFormat format = options.LoadFormat == LoadFormat.Auto ? Internal.FormatDetector.Detect(data, extension) : options.LoadFormat;
			OriginalLoadFormat = format;
			switch (format)
			{
				case LoadFormat.Docx:
				case LoadFormat.Docm:
				case LoadFormat.Dotx:
					Internal.DocxReader.Read(this, data);
					break;
				case LoadFormat.Html:
					Internal.HtmlReader.Read(this, data, options);
					break;
				case LoadFormat.Text:
				case LoadFormat.Markdown:
					Internal.TextReader.Read(this, data, options);
					break;
				case LoadFormat.Rtf:
					// RtfPipe turns the RTF into HTML; it decodes ANSI code pages through the code-pages provider.
					Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
					Internal.HtmlReader.Read(this, Encoding.UTF8.GetBytes(RtfPipe.Rtf.ToHtml(new MemoryStream(data, false))), options);
					break;
				default:
					throw new UnsupportedFileFormatException("The word-processing stand-in reads .docx, RTF, HTML and text files; no served package reads " + format + " documents.");
			}
			if (Sections.Count == 0)
			{
				var section = new Section(this);
				AppendChild(section);
				section.AppendChild(new Body(this));
			}
			foreach (Section section in Sections)
			{
				section.EnsureMinimum();
			}
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Document;

		/// <summary>The format the document was loaded from (<see cref="LoadFormat.Docx"/> for a new one).</summary>
		public LoadFormat OriginalLoadFormat { get; private set; } = LoadFormat.Docx;

		/// <summary>The sections.</summary>
		public NodeCollection<Section> Sections => new NodeCollection<Section>(this, NodeType.Section);

		/// <summary>The first section.</summary>
		public Section FirstSection => Sections.FirstOrDefault();

		/// <summary>The last section.</summary>
		public Section LastSection => Sections.LastOrDefault();

		/// <summary>Font settings used for rendering.</summary>
		public FontSettings FontSettings { get; set; }

		/// <summary>Default tab stop distance in points.</summary>
		public double DefaultTabStop { get; set; } = 36;

		/// <summary>How the document is shown when opened.</summary>
		public ViewOptions ViewOptions { get; } = new ViewOptions();

		/// <summary>The number of pages; the stand-in lays out no pages and counts page breaks.</summary>
		public int PageCount => 1 + GetText().Count(c => c == '\f');

		/// <summary>
		/// Accepts tracked changes. The readers keep the final text of tracked changes (insertions kept,
		/// deletions dropped), so no revisions are left to accept.
		/// </summary>
		public void AcceptAllRevisions()
		{
		}

		/// <summary>Computes the label (number or bullet) of every list paragraph.</summary>
		public void UpdateListLabels() => ListNumbering.Update(this);

		/// <summary>Removes unused styles; the stand-in keeps its few styles.</summary>
		public void Cleanup()
		{
		}

		/// <summary>Lays out pages; the stand-in keeps no page layout, so there is nothing to update.</summary>
		public void UpdatePageLayout()
		{
		}

		/// <summary>Lets the visitor visit the document.</summary>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitDocumentStart(this), () => visitor.VisitDocumentEnd(this));

		/// <summary>Saves in the format that the file's extension names.</summary>
		public void Save(string fileName) => Save(fileName, Internal.FormatDetector.SaveFormatOf(fileName));

		/// <summary>Saves in the format.</summary>
		public void Save(string fileName, SaveFormat saveFormat) => Save(fileName, SaveOptions.CreateSaveOptions(saveFormat));

		/// <summary>Saves with the options.</summary>
		public void Save(string fileName, SaveOptions saveOptions)
		{
			using var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			Save(stream, saveOptions, fileName);
		}

		/// <summary>Saves in the format to a stream.</summary>
		public void Save(Stream stream, SaveFormat saveFormat) => Save(stream, SaveOptions.CreateSaveOptions(saveFormat));

		/// <summary>Saves with the options to a stream.</summary>
		public void Save(Stream stream, SaveOptions saveOptions) => Save(stream, saveOptions, null);

		private void Save(Stream stream, SaveOptions saveOptions, string fileName)
		{
			switch (saveOptions.SaveFormat)
			{
				case SaveFormat.Docx:
				case SaveFormat.Docm:
				case SaveFormat.Dotx:
					Internal.DocxWriter.Write(this, stream);
					break;
				case SaveFormat.Html:
					Internal.HtmlWriter.Write(this, stream, saveOptions as HtmlSaveOptions ?? new HtmlSaveOptions(), fileName);
					break;
				case SaveFormat.Text:
					Internal.TextWriter.Write(this, stream, saveOptions as TxtSaveOptions ?? new TxtSaveOptions());
					break;
				case SaveFormat.Pdf:
					Internal.PdfWriter.Write(this, stream);
					break;
				default:
					throw new NotSupportedException("The word-processing stand-in writes .docx, HTML, text and PDF; no served package writes " + saveOptions.SaveFormat + ".");
			}
		}
	}

	/// <summary>A section: page setup, body, headers and footers.</summary>
	public class Section : CompositeNode
	{
		/// <summary>A new empty section.</summary>
		public Section(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Section;

		/// <summary>The main text.</summary>
		public Body Body => Children.OfType<Body>().FirstOrDefault();

		/// <summary>Headers and footers.</summary>
		public NodeCollection<HeaderFooter> HeadersFooters => new NodeCollection<HeaderFooter>(this, NodeType.HeaderFooter);

		/// <summary>Page size and margins.</summary>
		public PageSetup PageSetup { get; private set; } = new PageSetup();

		internal override void CloneState(Node source)
		{
			PageSetup = new PageSetup();
			PageSetup.CopyFrom(((Section)source).PageSetup);
		}

		internal void EnsureMinimum()
		{
			if (Body == null)
				AppendChild(new Body(Document));
			if (!Body.HasChildNodes || Body.LastChild is not Paragraph)
				Body.AppendChild(new Paragraph(Document));
		}

		/// <inheritdoc/>
		public override string GetText() => base.GetText() + "\f";

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitSectionStart(this), () => visitor.VisitSectionEnd(this));
	}

	/// <summary>A text flow of paragraphs and tables.</summary>
	public abstract class Story : CompositeNode
	{
		/// <summary>Creates a story of the document.</summary>
		protected Story(DocumentBase doc) : base(doc)
		{
		}

		/// <summary>The paragraphs directly in the story.</summary>
		public NodeCollection<Paragraph> Paragraphs => new NodeCollection<Paragraph>(this, NodeType.Paragraph);

		/// <summary>The tables directly in the story.</summary>
		public NodeCollection<Tables.Table> Tables => new NodeCollection<Tables.Table>(this, NodeType.Table);

		/// <summary>The first paragraph.</summary>
		public Paragraph FirstParagraph => Children.OfType<Paragraph>().FirstOrDefault();

		/// <summary>The last paragraph.</summary>
		public Paragraph LastParagraph => Children.OfType<Paragraph>().LastOrDefault();
	}

	/// <summary>The main text of a section.</summary>
	public class Body : Story
	{
		/// <summary>A new empty body.</summary>
		public Body(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Body;

		/// <summary>The section.</summary>
		public Section ParentSection => ParentNode as Section;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitBodyStart(this), () => visitor.VisitBodyEnd(this));
	}

	/// <summary>Which header or footer.</summary>
	public enum HeaderFooterType
	{
		HeaderEven,
		HeaderPrimary,
		FooterEven,
		FooterPrimary,
		HeaderFirst,
		FooterFirst,
	}

	/// <summary>A header or footer of a section.</summary>
	public class HeaderFooter : Story
	{
		/// <summary>A new empty header or footer.</summary>
		public HeaderFooter(DocumentBase doc, HeaderFooterType headerFooterType) : base(doc)
		{
			HeaderFooterType = headerFooterType;
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.HeaderFooter;

		/// <summary>Which header or footer.</summary>
		public HeaderFooterType HeaderFooterType { get; }

		/// <summary>Whether it is a header.</summary>
		public bool IsHeader => HeaderFooterType is HeaderFooterType.HeaderPrimary or HeaderFooterType.HeaderFirst or HeaderFooterType.HeaderEven;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitHeaderFooterStart(this), () => visitor.VisitHeaderFooterEnd(this));
	}

	/// <summary>A paragraph: runs, fields, shapes and other inline nodes.</summary>
	public class Paragraph : CompositeNode
	{
		/// <summary>A new empty paragraph.</summary>
		public Paragraph(DocumentBase doc) : base(doc)
		{
			ParagraphFormat = new ParagraphFormat(doc, () => ParagraphFormat.Style?.ParagraphFormat);
			ParagraphBreakFont = new Font(() => ParagraphFormat.Style?.Font);
			ListFormat = new ListFormat(this);
			ListLabel = new ListLabel(this);
		}

		internal override void CloneState(Node source)
		{
			var paragraph = (Paragraph)source;
			ParagraphFormat = new ParagraphFormat(Document, () => ParagraphFormat.Style?.ParagraphFormat);
			ParagraphFormat.CopyFrom(paragraph.ParagraphFormat);
			ParagraphBreakFont = new Font(() => ParagraphFormat.Style?.Font);
			ParagraphBreakFont.CopyFrom(paragraph.ParagraphBreakFont);
			ListFormat = new ListFormat(this);
			ListFormat.CopyFrom(paragraph.ListFormat);
			ListLabel = new ListLabel(this);
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Paragraph;

		/// <summary>Paragraph formatting.</summary>
		public ParagraphFormat ParagraphFormat { get; private set; }

		/// <summary>Formatting of the paragraph mark.</summary>
		public Font ParagraphBreakFont { get; private set; }

		/// <summary>List membership.</summary>
		public ListFormat ListFormat { get; private set; }

		/// <summary>The list label computed by <see cref="Document.UpdateListLabels"/>.</summary>
		public ListLabel ListLabel { get; private set; }

		/// <summary>Whether the paragraph is a list item.</summary>
		public bool IsListItem => ListFormat.List != null;

		/// <summary>The runs directly in the paragraph.</summary>
		public NodeCollection<Run> Runs => new NodeCollection<Run>(this, NodeType.Run);

		/// <summary>The story (body, header, footer, comment, cell's story) the paragraph is in.</summary>
		public Story ParentStory => GetAncestor(typeof(Story)) as Story;

		/// <summary>The section the paragraph is in.</summary>
		public Section ParentSection => GetAncestor(NodeType.Section) as Section;

		/// <summary>Whether this is the last paragraph of its cell.</summary>
		public bool IsEndOfCell => ParentNode is Tables.Cell cell && cell.LastParagraph == this;

		/// <summary>The tab stops in effect: the paragraph's own and its style's.</summary>
		public TabStop[] GetEffectiveTabStops()
		{
			var stops = new List<TabStop>();
			for (var format = ParagraphFormat; format != null; format = format.Parent?.Invoke())
			{
				foreach (var stop in format.TabStops)
				{
					if (!stops.Any(s => Math.Abs(s.Position - stop.Position) < 0.01))
						stops.Add(stop);
				}
			}
			return stops.OrderBy(s => s.Position).ToArray();
		}

		/// <inheritdoc/>
		public override string GetText() => base.GetText() + (IsEndOfCell ? "\a" : "\r");

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitParagraphStart(this), () => visitor.VisitParagraphEnd(this));
	}

	/// <summary>A run of text with one formatting.</summary>
	public class Run : Node
	{
		/// <summary>A new empty run.</summary>
		public Run(DocumentBase doc) : this(doc, string.Empty)
		{
		}

		/// <summary>A new run with the text.</summary>
		public Run(DocumentBase doc, string text) : base(doc)
		{
			Text = text ?? string.Empty;
			Font = new Font(ParentStyleFont);
		}

		private Font ParentStyleFont() => (ParentNode as Paragraph ?? GetAncestor(NodeType.Paragraph) as Paragraph)?.ParagraphFormat.Style?.Font;

		internal override void CloneState(Node source)
		{
			Font = new Font(ParentStyleFont);
			Font.CopyFrom(((Run)source).Font);
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Run;

		/// <summary>The text.</summary>
		public string Text { get; set; }

		/// <summary>Character formatting.</summary>
		public Font Font { get; private set; }

		/// <inheritdoc/>
		public override string GetText() => Text;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitRun(this) != VisitorAction.Stop;
	}

	/// <summary>A comment anchored in the text; its content is paragraphs.</summary>
	public class Comment : Story
	{
		private static int NextId;

		/// <summary>A new empty comment.</summary>
		public Comment(DocumentBase doc) : base(doc)
		{
			Id = System.Threading.Interlocked.Increment(ref NextId);
		}

		/// <summary>A new empty comment by the author.</summary>
		public Comment(DocumentBase doc, string author, string initial, DateTime dateTime) : this(doc)
		{
			Author = author;
			Initial = initial;
			DateTime = dateTime;
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Comment;

		/// <summary>The comment's identifier (matches its range start and end).</summary>
		public int Id { get; set; }

		/// <summary>Author.</summary>
		public string Author { get; set; } = string.Empty;

		/// <summary>Initials of the author.</summary>
		public string Initial { get; set; } = string.Empty;

		/// <summary>When it was written.</summary>
		public DateTime DateTime { get; set; }

		/// <summary>The comment this one answers, or null.</summary>
		public Comment Ancestor { get; internal set; }

		/// <summary>The answers to this comment.</summary>
		public IReadOnlyList<Comment> Replies
		{
			get
			{
				var root = Document as CompositeNode;
				return root == null ? new List<Comment>() : root.Descendants().OfType<Comment>().Where(c => c.Ancestor == this).ToList();
			}
		}

		/// <summary>Whether the comment is marked done.</summary>
		public bool Done { get; set; }

		/// <summary>Replaces the content by one paragraph with the text.</summary>
		public void SetText(string text)
		{
			RemoveAllChildren();
			var paragraph = new Paragraph(Document);
			paragraph.AppendChild(new Run(Document, text));
			AppendChild(paragraph);
		}

		/// <inheritdoc/>
		public override string GetText() => "\u0005" + base.GetText();

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitCommentStart(this), () => visitor.VisitCommentEnd(this));
	}

	/// <summary>Start of the text a comment is about.</summary>
	public class CommentRangeStart : Node
	{
		/// <summary>Marks the start of the comment's range.</summary>
		public CommentRangeStart(DocumentBase doc, int id) : base(doc)
		{
			Id = id;
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.CommentRangeStart;

		/// <summary>The comment's identifier.</summary>
		public int Id { get; set; }

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitCommentRangeStart(this) != VisitorAction.Stop;
	}

	/// <summary>End of the text a comment is about.</summary>
	public class CommentRangeEnd : Node
	{
		/// <summary>Marks the end of the comment's range.</summary>
		public CommentRangeEnd(DocumentBase doc, int id) : base(doc)
		{
			Id = id;
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.CommentRangeEnd;

		/// <summary>The comment's identifier.</summary>
		public int Id { get; set; }

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitCommentRangeEnd(this) != VisitorAction.Stop;
	}

	/// <summary>Start of a bookmark.</summary>
	public class BookmarkStart : Node
	{
		/// <summary>Marks the start of the named bookmark.</summary>
		public BookmarkStart(DocumentBase doc, string name) : base(doc)
		{
			Name = name;
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.BookmarkStart;

		/// <summary>The bookmark's name.</summary>
		public string Name { get; set; }

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitBookmarkStart(this) != VisitorAction.Stop;
	}

	/// <summary>End of a bookmark.</summary>
	public class BookmarkEnd : Node
	{
		/// <summary>Marks the end of the named bookmark.</summary>
		public BookmarkEnd(DocumentBase doc, string name) : base(doc)
		{
			Name = name;
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.BookmarkEnd;

		/// <summary>The bookmark's name.</summary>
		public string Name { get; set; }

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitBookmarkEnd(this) != VisitorAction.Stop;
	}
}
