/*
 * Dumps a rich-edit document model as indented XML so a maintainer can inspect its internal
 * structure, registered as an exporter with the editor's export manager. SaveDocument raises the
 * before-export event, picks or builds the model to export, and hands it to a nested Worker that
 * rides on the library's model walker. Each overridden walker hook opens an XML element named
 * after itself, writes optional attributes, calls the base hook so deeper hooks nest inside, then
 * closes the element. The static switches select which attributes and texts appear, and they are
 * read live during the walk, so they apply to every exporter instance at once.
 */
#nullable enable

using DevExpress.Office;
using DevExpress.Office.Export;
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using System.IO;
using System.Text;
using System.Xml;
using System;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using RENVETIX.RtfModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;

using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
using Section = DevExpress.XtraRichEdit.Model.Section;
using Paragraph = DevExpress.XtraRichEdit.Model.Paragraph;
using AbstractNumberingList = DevExpress.XtraRichEdit.Model.AbstractNumberingList;

/// <summary>
/// Supplies the export manager with a filter, a format value and a SaveDocument entry point; Format
/// and Filter both come from DiagnosticDocumentFormat.
/// </summary>
class DiagnosticDocumentExporter : IExporter<DocumentFormat, bool>
{
	/// <summary>
	/// Process-wide switches, all false until set, shared by every exporter and read while the
	/// Worker walks the model, so changing one during a save changes the rest of that output.
	/// </summary>
	public static bool ExportParagraphRange { get; set; }
	public static bool ExportParagraphProperties { get; set; }
	public static bool ExportParagraphListDetails { get; set; }
	public static bool ExportExtendedListDetails { get; set; }
	public static bool ExportRunRange { get; set; }
	public static bool ExportRunProperties { get; set; }
	public static bool ExportRunText { get; set; }
	public static bool ExportPiecetableText { get; set; }
	public static bool ExportBookmarkProperties { get; set; }
	public static bool ExportObjectType { get; set; }
	public static bool ExportTableProperties { get; set; }
	public static bool ExportTableStyle { get; set; }
	public static bool ExportTableLayout { get; set; }
	public static bool ExportTableRowProperties { get; set; }
	public static bool ExportTableCellProperties { get; set; }
	public static bool ExportTableCellLayout { get; set; }

	public FileDialogFilter Filter => DiagnosticDocumentFormat.Filter;
	public DocumentFormat Format => DiagnosticDocumentFormat.Current;

	/// <summary>
	/// Both casts are hard casts, so a model that is not a DocumentModel or options not made by
	/// SetupSaving throw InvalidCastException; the result is true whenever no exception escapes.
	/// </summary>
	public bool SaveDocument(IDocumentModel documentModel, Stream stream, IExporterOptions options)
	{
		DocumentModel model = (DocumentModel)documentModel;
		DiagnosticDocumentExporterOptions documentExporterOptions = (DiagnosticDocumentExporterOptions)options;
		// The event is raised on the caller's model before BeginExport decides whether a separate
		// export copy is used.
		model.RaiseBeforeExport(Format, options, null);
		this.Export(model, (DocumentModel modelForExport) => ExportDocument(modelForExport, stream, documentExporterOptions));
		return true;
	}

	/// <summary>
	/// Returns the only options type SaveDocument accepts; a new instance is made on each call.
	/// </summary>
	public IExporterOptions SetupSaving()
	{
		return new DiagnosticDocumentExporterOptions();
	}

	/// <summary>
	/// A null provider or a provider without the service leaves things unchanged, with no error;
	/// each successful call registers a new exporter instance.
	/// </summary>
	public static void Register(IServiceProvider provider)
	{
		if (provider == null)
			return;
		IDocumentExportManagerService? service = provider.GetService(typeof(IDocumentExportManagerService)) as IDocumentExportManagerService;
		if (service != null)
			service.RegisterExporter(new DiagnosticDocumentExporter());
	}
	/// <summary>
	/// Unlike the provider overload there is no null check here, so a null service throws when
	/// RegisterExporter is called on it.
	/// </summary>
	public static void Register(IDocumentExportManagerService service)
	{
		service.RegisterExporter(new DiagnosticDocumentExporter());
	}
	/// <summary>
	/// The finally block makes sure a separate export copy is disposed even when the action throws
	/// partway through writing.
	/// </summary>
	void Export(DocumentModel model, Action<DocumentModel> action)
	{
		DocumentModel modelForExport = BeginExport(model);
		try
		{
			action(modelForExport);
		}
		finally
		{
			EndExport(model, modelForExport);
		}
	}
	/// <summary>
	/// Three cases: without SeparateModelForApiExport the original model is returned untouched; if
	/// the model is already an export model it is reused; otherwise a copy is built with an empty
	/// setup callback. In both of the last two cases the content is preprocessed for this
	/// exporter's format before use.
	/// </summary>
	DocumentModel BeginExport(DocumentModel model)
	{
		if (!model.SeparateModelForApiExport)
			return model;
		DocumentModel result = model.ModelForExport ? model : model.CreateDocumentModelForExport((_) => { });
		result.PreprocessContentBeforeExport(this.Format);
		return result;
	}
	/// <summary>
	/// Reference equality decides ownership: only a copy made in BeginExport is disposed, never the
	/// caller's model or a reused export model.
	/// </summary>
	void EndExport(DocumentModel model, DocumentModel modelForExport)
	{
		if (model == modelForExport)
			return;
		modelForExport.Dispose();
	}

	/// <summary>
	/// A fresh Worker per save keeps the writer and nesting counter from leaking between saves.
	/// </summary>
	void ExportDocument(DocumentModel model, Stream stream, DiagnosticDocumentExporterOptions options)
	{
		Worker worker = new(model, stream, options);
		worker.ExportSave();
	}

	/// <summary>
	/// The base DocumentModelExporter drives the traversal and calls the virtual hooks overridden
	/// here. XmlWriter only accepts attributes before any child content of an element, so every
	/// override writes all of its attributes before calling base, which may emit child elements.
	/// </summary>
	internal class Worker : DocumentModelExporter
	{
		/// <summary>
		/// Level is raised and lowered only by Enter and Exit, so elements written straight through
		/// Writer, such as PieceTable or list-definition elements, are not counted in it.
		/// </summary>
		readonly XmlWriter Writer;
		int Level;

		public Worker(DocumentModel documentModel, Stream stream, DiagnosticDocumentExporterOptions options) : base(documentModel)
		{
			// CloseOutput false leaves the caller's stream open after the writer is disposed;
			// WriteEndDocumentOnClose closes any elements still open at disposal; CheckCharacters
			// makes the writer reject characters invalid in XML, which EmitText avoids by escaping
			// control characters.
			var settings =
				new XmlWriterSettings
				{
					Indent = true,
					IndentChars = "    ",
					Encoding = Encoding.UTF8,
					NewLineChars = "\n",
					CloseOutput = false,
					NewLineOnAttributes = false,
					CheckCharacters = true,
					OmitXmlDeclaration = false,
					WriteEndDocumentOnClose = true,
					ConformanceLevel = ConformanceLevel.Document
				};

			this.Writer = XmlWriter.Create(stream, settings);
		}

		/// <summary>
		/// Returning true asks the base walker to visit hidden-formatted text as well, so it
		/// appears in the dump.
		/// </summary>
		protected override bool ShouldExportHiddenText
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Enter and Exit must pair in strict nesting order, because WriteEndElement closes
		/// whatever element is innermost regardless of the name passed to Exit.
		/// </summary>
		void Enter(string name)
		{
			this.Writer.WriteStartElement(name);
			this.Level += 1;
		}

		void Exit(string name)
		{
			this.Writer.WriteEndElement();
			this.Level -= 1;
		}

		/// <summary>
		/// Writes only the runtime class name, without namespace, and must run before any child
		/// content of the current element; a null object gives an empty type attribute.
		/// </summary>
		void EmitType(object? obj)
		{
			if (!ExportObjectType)
				return;

			if (obj == null)
				this.Writer.WriteAttributeString("type", string.Empty);
			else
				this.Writer.WriteAttributeString("type", $"{obj.GetType().Name}");
		}

		void EmitText(string? text)
		{
			if (text == null)
				return;

			foreach (char c in text)
			{
				if (c < ' ' || c > 127)
				{
					StringBuilder sb = new();
					foreach (char c2 in text)
					{
						if (c2 < ' ')
							_ = sb.AppendFormat(@"\x{0:X2}", (int)c2);
						else if (c2 > 255)
							_ = sb.AppendFormat(@"\u{0:X4}", (int)c2);
						else if (c2 > 127)
							_ = sb.AppendFormat(@"\x{0:X2}", (int)c2);
						else
							_ = sb.Append(c2);
					}
					this.Writer.WriteString(sb.ToString());
					return;
				}
			}

			this.Writer.WriteString(text);
		}

		/// <summary>
		/// Index and hash are written regardless of the switches; the hash is the object's
		/// GetHashCode formatted to 16 hex digits, so 0x2A prints as 000000000000002A.
		/// </summary>
		void EmitRun(TextRunBase run)
		{
			this.Writer.WriteAttributeString("index", run.GetRunIndex().ToString());
			this.Writer.WriteAttributeString("hash", run.GetHashCode().ToString("X16"));

			EmitType(run);
			if (ExportRunRange)
			{
				this.Writer.WriteAttributeString("start", run.StartIndex.ToString());
				this.Writer.WriteAttributeString("end", run.EndIndex.ToString());
				this.Writer.WriteAttributeString("length", run.Length.ToString());
				this.Writer.WriteAttributeString("rtl", run.RightToLeft.ToString());
				this.Writer.WriteAttributeString("bidiLevel", run.BidiLevel.ToString());
			}
			if (ExportRunProperties)
			{
				this.Writer.WriteAttributeString("font", run.FontName);
				this.Writer.WriteAttributeString("fontSize", run.GetDoubleFontSize().ToString());
				this.Writer.WriteAttributeString("bold", run.GetFontBold().ToString());
				this.Writer.WriteAttributeString("italic", run.GetFontItalic().ToString());
				this.Writer.WriteAttributeString("underline", run.FontUnderlineType.ToString());
				this.Writer.WriteAttributeString("strikeout", run.FontStrikeoutType.ToString());
				this.Writer.WriteAttributeString("script", run.Script.ToString());
				this.Writer.WriteAttributeString("backColor", run.BackColor.ToString());
				// Foreground and highlight are written as color indexes, while backColor is
				// written from the color value itself.
				this.Writer.WriteAttributeString("foreColor", run.ForeColorIndex.ToString());
				this.Writer.WriteAttributeString("highlightColor", run.HighlightColorIndex.ToString());
				this.Writer.WriteAttributeString("lang", run.LangInfo.ToString());
				this.Writer.WriteAttributeString("noProof", run.NoProof.ToString());
				this.Writer.WriteAttributeString("styleIndex", run.CharacterStyleIndex.ToString());
			}
		}

		/// <summary>
		/// List paragraphs get their run text even with ExportRunText off when extended list
		/// details are on. The text is taken from the piece table's buffer and goes out as element
		/// content, so it must follow EmitRun's attributes.
		/// </summary>
		void EmitRunText(TextRunBase run)
		{
			if (ExportRunText || (ExportExtendedListDetails && run.Paragraph.IsInList()))
			{
				string text = run.GetPlainText(this.PieceTable.TextBuffer);
				EmitText(text);
			}
		}

		/// <summary>
		/// Packs style, width and color index into one space-separated attribute, for example
		/// Single 10 0; a null border gives an empty value.
		/// </summary>
		void EmitBorder(string name, BorderBase border)
		{
			if (border == null)
				this.Writer.WriteAttributeString(name, string.Empty);
			else
				this.Writer.WriteAttributeString(name, $"{border.Style} {border.Width} {border.ColorIndex}");
		}

		/// <summary>
		/// Start document, walk, end document, dispose must run in this order; disposing flushes
		/// the writer to the stream, so the stream holds the complete XML only after this returns.
		/// </summary>
		public void ExportSave()
		{
			this.Writer.WriteStartDocument();
			Export();
			this.Writer.WriteEndDocument();

			this.Writer.Dispose();
		}

		/// <summary>
		/// Wraps the whole walk in the root element, so the output has exactly one top-level
		/// element as ConformanceLevel.Document requires.
		/// </summary>
		public override void Export()
		{
			Enter(nameof(Export));
			base.Export();
			Exit(nameof(Export));
		}

		/// <summary>
		/// The PieceTable element and the optional list catalog are written before
		/// base.ExportDocument, so both come ahead of all section content; the PieceTable element
		/// stays empty unless ExportPiecetableText is set.
		/// </summary>
		protected override void ExportDocument()
		{
			Enter(nameof(ExportDocument));
			this.Writer.WriteStartElement("PieceTable");
			if (ExportPiecetableText)
			{
				string text = this.PieceTable.TextBuffer.ToString();
				EmitText(text);
			}
			this.Writer.WriteEndElement();

			if (ExportExtendedListDetails)
				ExportDocumentListInfos();

			base.ExportDocument();
			Exit(nameof(ExportDocument));
		}

		/// <summary>
		/// Lists are numbered by their zero-based position in the collection, written as the Number
		/// attribute.
		/// </summary>
		void ExportDocumentListInfos()
		{
			Enter("AbstractNumberingLists");
			int number = 0;
			foreach (AbstractNumberingList item in this.DocumentModel.AbstractNumberingLists)
			{
				ExportDocumentListInfo(item, number);
				number++;
			}
			Exit("AbstractNumberingLists");
		}

		/// <summary>
		/// Level index is not written; a level's position among its siblings is its level number,
		/// starting at zero.
		/// </summary>
		void ExportDocumentListInfo(AbstractNumberingList abstractNumberingList, int number)
		{
			this.Writer.WriteStartElement(nameof(AbstractNumberingList));

			this.Writer.WriteAttributeString("Number", $"{number}");
			for (int levelIndex = 0; levelIndex < abstractNumberingList.Levels.Count; levelIndex++)
			{
				ListLevel listLevel = abstractNumberingList.Levels[levelIndex];
				ExportDocumentListInfo(listLevel);
			}

			this.Writer.WriteEndElement();
		}

		/// <summary>
		/// Shared by list-level definitions and list paragraphs so their indents can be compared
		/// side by side; the first-line indent pair is written only when its type is not None.
		/// </summary>
		void WriteListParagraphProperties(ParagraphProperties paragraphProperties)
		{
			string value = $"{paragraphProperties.LeftIndent}";
			this.Writer.WriteAttributeString("leftIndent", value);
			if (paragraphProperties.FirstLineIndentType != ParagraphFirstLineIndent.None)
			{
				value = $"{paragraphProperties.FirstLineIndentType}";
				this.Writer.WriteAttributeString("firstLineIndentType", value);
				value = $"{paragraphProperties.FirstLineIndent}";
				this.Writer.WriteAttributeString("firstLineIndent", value);
			}
		}

		/// <summary>
		/// Bulleted levels write the ASCII font name; for the fonts Symbol, Wingdings or Webdings
		/// (exact, case-sensitive match) every format character except tab and space is
		/// hex-escaped. Numbered levels write the number format and start value instead.
		/// </summary>
		void ExportDocumentListInfo(ListLevel listLevel)
		{
			ListLevelProperties properties = listLevel.ListLevelProperties;
			bool isBulleted = listLevel.BulletLevel;

			string elName = isBulleted ? "BulletLevel" : "NumberingLevel";
			this.Writer.WriteStartElement(elName);
			string value;
			bool allFormatCharsAsHex = false;
			if (isBulleted)
			{
				string? ascii = listLevel.FontNameAscii;
				this.Writer.WriteAttributeString("fontName", ascii);
				allFormatCharsAsHex = new[] { "Symbol", "Wingdings", "Webdings" }.Contains(ascii);
			}
			else
			{
				value = properties.Format.ToString()!;
				this.Writer.WriteAttributeString("format", value);
				value = $"{properties.Start}";
				this.Writer.WriteAttributeString("startNumber", value);
			}
			// A null display format string would throw ArgumentNullException from Select, so a
			// format string is assumed for every level.
			value = EscapedString(properties.DisplayFormatString!, allFormatCharsAsHex);
			this.Writer.WriteAttributeString("formatString", value);
			value = EscapedChar(properties.Separator);
			this.Writer.WriteAttributeString("separator", value);
			// Legacy space and indent are written only for legacy levels, so their absence in the
			// output means legacy is false.
			value = properties.Legacy ? "true" : "false";
			this.Writer.WriteAttributeString("legacy", value);
			if (properties.Legacy)
			{
				value = properties.LegacySpace.ToString();
				this.Writer.WriteAttributeString("legacySpace", value);
				value = properties.LegacyIndent.ToString();
				this.Writer.WriteAttributeString("legacyIndent", value);
			}
			WriteListParagraphProperties(listLevel.ParagraphProperties);
			this.Writer.WriteEndElement();
		}

		/// <summary>
		/// Escapes character by character through EscapedChar and concatenates the results; an
		/// empty string yields an empty string.
		/// </summary>
		string EscapedString(string original, bool allFormatCharsAsHex = false)
		{
			return string.Join(string.Empty, original
				.Select((ch) => EscapedChar(ch, allFormatCharsAsHex)));
		}

		/// <summary>
		/// Tab becomes \t and space is always kept literal, even in hex mode, because the space
		/// case breaks out before the default branch. Other characters are hex-escaped in hex mode
		/// or when they are control or separator characters. X2 is a minimum width, so '%' gives
		/// \x25 while U+00A0 gives \xA0 and larger code points give four digits. In hex mode "%1."
		/// becomes \x25\x31\x2E.
		/// </summary>
		string EscapedChar(char ch, bool allFormatCharsAsHex = false)
		{
			switch (ch)
			{
				case '\t':
					return @"\t";
				case ' ':
					break;
				default:
					if (allFormatCharsAsHex || char.IsControl(ch) || char.IsSeparator(ch))
						return $@"\x{(int)ch:X2}";
					break;
			}
			return ch.ToString();
		}

		/// <summary>
		/// The section and header/footer overrides only add an element and the optional type
		/// attribute; how these elements nest in the output follows from which base hooks call
		/// which.
		/// </summary>
		protected override void ExportSectionFiltered(Section section)
		{
			Enter(nameof(ExportSectionFiltered));
			EmitType(section);
			base.ExportSectionFiltered(section);
			Exit(nameof(ExportSectionFiltered));
		}
		protected override void ExportSection(Section section)
		{
			Enter(nameof(ExportSection));
			EmitType(section);
			base.ExportSection(section);
			Exit(nameof(ExportSection));
		}
		protected override void ExportSectionHeadersFooters(Section section)
		{
			Enter(nameof(ExportSectionHeadersFooters));
			EmitType(section);
			base.ExportSectionHeadersFooters(section);
			Exit(nameof(ExportSectionHeadersFooters));
		}
		protected override void ExportSectionHeadersFootersCore(Section section)
		{
			Enter(nameof(ExportSectionHeadersFootersCore));
			EmitType(section);
			base.ExportSectionHeadersFootersCore(section);
			Exit(nameof(ExportSectionHeadersFootersCore));
		}
		/// <summary>
		/// linkedToPrevious is passed through to base but not written, so linked and unlinked
		/// headers and footers look the same in the dump.
		/// </summary>
		protected override void ExportFirstPageHeader(SectionHeader sectionHeader, bool linkedToPrevious)
		{
			Enter(nameof(ExportFirstPageHeader));
			EmitType(sectionHeader);
			base.ExportFirstPageHeader(sectionHeader, linkedToPrevious);
			Exit(nameof(ExportFirstPageHeader));
		}
		protected override void ExportEvenPageHeader(SectionHeader sectionHeader, bool linkedToPrevious)
		{
			Enter(nameof(ExportEvenPageHeader));
			EmitType(sectionHeader);
			base.ExportEvenPageHeader(sectionHeader, linkedToPrevious);
			Exit(nameof(ExportEvenPageHeader));
		}
		protected override void ExportOddPageHeader(SectionHeader sectionHeader, bool linkedToPrevious)
		{
			Enter(nameof(ExportOddPageHeader));
			EmitType(sectionHeader);
			base.ExportOddPageHeader(sectionHeader, linkedToPrevious);
			Exit(nameof(ExportOddPageHeader));
		}
		protected override void ExportFirstPageFooter(SectionFooter sectionFooter, bool linkedToPrevious)
		{
			Enter(nameof(ExportFirstPageFooter));
			EmitType(sectionFooter);
			base.ExportFirstPageFooter(sectionFooter, linkedToPrevious);
			Exit(nameof(ExportFirstPageFooter));
		}
		protected override void ExportEvenPageFooter(SectionFooter sectionFooter, bool linkedToPrevious)
		{
			Enter(nameof(ExportEvenPageFooter));
			EmitType(sectionFooter);
			base.ExportEvenPageFooter(sectionFooter, linkedToPrevious);
			Exit(nameof(ExportEvenPageFooter));
		}
		protected override void ExportOddPageFooter(SectionFooter sectionFooter, bool linkedToPrevious)
		{
			Enter(nameof(ExportOddPageFooter));
			EmitType(sectionFooter);
			base.ExportOddPageFooter(sectionFooter, linkedToPrevious);
			Exit(nameof(ExportOddPageFooter));
		}
		/// <summary>
		/// Records the paragraph index range handed to this call as from and to.
		/// </summary>
		protected override void ExportParagraphs(ParagraphIndex from, ParagraphIndex to)
		{
			Enter(nameof(ExportParagraphs));
			this.Writer.WriteAttributeString("from", from.ToString());
			this.Writer.WriteAttributeString("to", to.ToString());
			base.ExportParagraphs(from, to);
			Exit(nameof(ExportParagraphs));
		}
		/// <summary>
		/// The base result, the paragraph index the walk continues from, is returned unchanged. A
		/// null unit-valued property prints as a single space, since both halves of the
		/// interpolation become empty.
		/// </summary>
		protected override ParagraphIndex ExportTable(TableInfo tableInfo)
		{
			Enter(nameof(ExportTable));
			if (ExportTableProperties)
			{
				this.Writer.WriteAttributeString("rows", tableInfo.Table.Rows.Count.ToString());
				this.Writer.WriteAttributeString("startParagraph", tableInfo.Table.StartParagraphIndex.ToString());
				this.Writer.WriteAttributeString("endParagraph", tableInfo.Table.EndParagraphIndex.ToString());
				this.Writer.WriteAttributeString("nestedLevel", tableInfo.NestedLevel.ToString());
				this.Writer.WriteAttributeString("preferredWidth", $"{tableInfo.Table.PreferredWidth?.Value} {tableInfo.Table.PreferredWidth?.Type}");
			}
			if (ExportTableStyle)
			{
				this.Writer.WriteAttributeString("cellSpacing", $"{tableInfo.Table.CellSpacing?.Value} {tableInfo.Table.CellSpacing?.Type}");
				this.Writer.WriteAttributeString("indent", $"{tableInfo.Table.TableIndent?.Value} {tableInfo.Table.TableIndent?.Type}");
				this.Writer.WriteAttributeString("alignment", tableInfo.Table.TableAlignment.ToString());
				this.Writer.WriteAttributeString("layout", tableInfo.Table.TableLayout.ToString());
				this.Writer.WriteAttributeString("tableLook", tableInfo.Table.TableLook.ToString());
				// A table style is assumed to exist here, because ToString is called on it
				// directly.
				this.Writer.WriteAttributeString("tableStyle", tableInfo.Table.TableStyle!.ToString());
			}
			if (ExportTableLayout)
			{
				this.Writer.WriteAttributeString("leftMargin", $"{tableInfo.Table.LeftMargin?.Value} {tableInfo.Table.LeftMargin?.Type}");
				this.Writer.WriteAttributeString("topMargin", $"{tableInfo.Table.TopMargin?.Value} {tableInfo.Table.TopMargin?.Type}");
				this.Writer.WriteAttributeString("rightMargin", $"{tableInfo.Table.RightMargin?.Value} {tableInfo.Table.RightMargin?.Type}");
				this.Writer.WriteAttributeString("bottomMargin", $"{tableInfo.Table.BottomMargin?.Value} {tableInfo.Table.BottomMargin?.Type}");
				EmitBorder("leftBorder", tableInfo.Table.GetActualLeftBorder());
				EmitBorder("topBorder", tableInfo.Table.GetActualTopBorder());
				EmitBorder("rightBorder", tableInfo.Table.GetActualRightBorder());
				EmitBorder("bottomBorder", tableInfo.Table.GetActualBottomBorder());
				EmitBorder("innerVertical", tableInfo.Table.GetActualInsideVerticalBorder());
				EmitBorder("innerHorizontal", tableInfo.Table.GetActualInsideHorizontalBorder());
			}
			ParagraphIndex result = base.ExportTable(tableInfo);
			Exit(nameof(ExportTable));
			return result;
		}
		/// <summary>
		/// Row properties use the same value-then-type layout as the table attributes; cells counts
		/// the row's cells, not grid columns.
		/// </summary>
		protected override void ExportRow(TableRow row, TableInfo tableInfo)
		{
			Enter(nameof(ExportRow));
			if (ExportTableRowProperties)
			{
				this.Writer.WriteAttributeString("cells", row.Cells.Count.ToString());
				this.Writer.WriteAttributeString("height", $"{row.Height?.Value} {row.Height.Type}");
				this.Writer.WriteAttributeString("widthBefore", $"{row.WidthBefore?.Value} {row.WidthBefore.Type}");
				this.Writer.WriteAttributeString("widthAfter", $"{row.WidthAfter?.Value} {row.WidthAfter.Type}");
				this.Writer.WriteAttributeString("cellSpacing", $"{row.CellSpacing?.Value} {row.CellSpacing.Type}");
				this.Writer.WriteAttributeString("gridBefore", row.GridBefore.ToString());
				this.Writer.WriteAttributeString("gridAfter", row.GridAfter.ToString());
				this.Writer.WriteAttributeString("rowAlignment", row.TableRowAlignment.ToString());
				this.Writer.WriteAttributeString("conditionalType", row.ConditionalType.ToString());
			}
			base.ExportRow(row, tableInfo);
			Exit(nameof(ExportRow));
		}
		/// <summary>
		/// Cell margins come out as type then value, the reverse of the value-then-type order used
		/// for table and row sizes, which matters when parsing or comparing output.
		/// </summary>
		protected override void ExportCell(TableCell cell, TableInfo tableInfo)
		{
			Enter(nameof(ExportCell));
			if (ExportTableCellProperties)
			{
				this.Writer.WriteAttributeString("startParagraph", cell.StartParagraphIndex.ToString());
				this.Writer.WriteAttributeString("endParagraph", cell.EndParagraphIndex.ToString());
				this.Writer.WriteAttributeString("colSpan", cell.ColumnSpan.ToString());
				this.Writer.WriteAttributeString("verticalMerge", cell.VerticalMerging.ToString());
				this.Writer.WriteAttributeString("verticalAlign", cell.VerticalAlignment.ToString());
				this.Writer.WriteAttributeString("preferredWidth", $"{cell.PreferredWidth?.Value} {cell.PreferredWidth?.Type}");
				this.Writer.WriteAttributeString("textDirection", cell.TextDirection.ToString());
				this.Writer.WriteAttributeString("fitText", cell.FitText.ToString());
				// A cell style is assumed to exist here, because ToString is called on it
				// directly.
				this.Writer.WriteAttributeString("cellStyle", cell.TableCellStyle!.ToString());
				this.Writer.WriteAttributeString("conditionalType", cell.ConditionalType.ToString());
			}
			if (ExportTableCellLayout)
			{
				this.Writer.WriteAttributeString("leftMargin", $"{cell.GetActualLeftMargin().Type} {cell.GetActualLeftMargin().Value}");
				this.Writer.WriteAttributeString("topMargin", $"{cell.GetActualTopMargin().Type} {cell.GetActualTopMargin().Value}");
				this.Writer.WriteAttributeString("rightMargin", $"{cell.GetActualRightMargin().Type} {cell.GetActualRightMargin().Value}");
				this.Writer.WriteAttributeString("bottomMargin", $"{cell.GetActualBottomMargin().Type} {cell.GetActualBottomMargin().Value}");
				EmitBorder("leftBorder", cell.GetActualLeftCellBorder());
				EmitBorder("topBorder", cell.GetActualTopCellBorder());
				EmitBorder("rightBorder", cell.GetActualRightCellBorder());
				EmitBorder("bottomBorder", cell.GetActualBottomCellBorder());
			}
			base.ExportCell(cell, tableInfo);
			Exit(nameof(ExportCell));
		}
		/// <summary>
		/// Paragraph attributes are all written before base.ExportParagraph so that the runs it
		/// emits become child elements, keeping the attributes-first rule.
		/// </summary>
		protected override ParagraphIndex ExportParagraph(Paragraph paragraph)
		{
			Enter(nameof(ExportParagraph));

			EmitType(paragraph);
			if (ExportParagraphRange)
			{
				this.Writer.WriteAttributeString("index", paragraph.Index.ToString());
				this.Writer.WriteAttributeString("logPosition", paragraph.LogPosition.ToString());
				this.Writer.WriteAttributeString("endLogPosition", paragraph.EndLogPosition.ToString());
				this.Writer.WriteAttributeString("length", paragraph.Length.ToString());
				this.Writer.WriteAttributeString("rtl", paragraph.RightToLeft.ToString());
			}
			if (ExportParagraphProperties)
			{
				this.Writer.WriteAttributeString("firstRunIndex", paragraph.FirstRunIndex.ToString());
				this.Writer.WriteAttributeString("lastRunIndex", paragraph.LastRunIndex.ToString());
				this.Writer.WriteAttributeString("divId", paragraph.DivId.ToString());
				this.Writer.WriteAttributeString("isEmpty", paragraph.IsEmpty.ToString());
				this.Writer.WriteAttributeString("alignment", paragraph.Alignment.ToString());
				this.Writer.WriteAttributeString("backColor", paragraph.BackColor.ToString());
				this.Writer.WriteAttributeString("numberList", paragraph.NumberingListIndex.ToString());
				this.Writer.WriteAttributeString("outlineLevel", paragraph.OutlineLevel.ToString());
				this.Writer.WriteAttributeString("style", paragraph.ParagraphStyle!.ToString());
				this.Writer.WriteAttributeString("styleIndex", paragraph.ParagraphStyleIndex.ToString());
			}
			if (ExportParagraphListDetails || ExportExtendedListDetails)
			{
				// Paragraphs outside any list still get listType None when list details are
				// requested, so list membership is always visible.
				if (!paragraph.IsInList())
				{
					this.Writer.WriteAttributeString("listType", "None");
				}
				else
				{
					// The level is looked up in the numbering list at NumberingListIndex using the
					// paragraph's own level index; bulleted levels give listType Bullet, others
					// Number.
					ListLevelCollection<IOverrideListLevel> levels = this.DocumentModel.NumberingLists[paragraph.NumberingListIndex].Levels;
					int listLevel = paragraph.GetOwnListLevelIndex();
					IOverrideListLevel overrideListLevel = levels[listLevel];
					ListLevelProperties properties = overrideListLevel.ListLevelProperties;
					bool bulleted = overrideListLevel.BulletLevel;
					string type = bulleted ? "Bullet" : "Number";
					this.Writer.WriteAttributeString("listType", type);
					this.Writer.WriteAttributeString("listLevel", listLevel.ToString());
					this.Writer.WriteAttributeString("list", paragraph.GetOwnNumberingListIndex().ToString());
					this.Writer.WriteAttributeString("abstractList", paragraph.GetAbstractNumberingListIndex().ToString());
					if (!bulleted)
					{
						// Only numbered levels get counters, joined with commas, so counters 2 and
						// 1 print as listNumber 2,1.
						int[] counters = this.PieceTableNumberingListCounters.CalculateNextCounters(paragraph);
						this.Writer.WriteAttributeString("listNumber", string.Join(",", counters.Select((e) => e.ToString())));
					}
					if (ExportExtendedListDetails)
						WriteListParagraphProperties(paragraph.ParagraphProperties);
				}
			}

			ParagraphIndex result = base.ExportParagraph(paragraph);
			Exit(nameof(ExportParagraph));
			return result;
		}
		protected override void ExportParagraphRuns(Paragraph paragraph)
		{
			Enter(nameof(ExportParagraphRuns));
			EmitType(paragraph);
			base.ExportParagraphRuns(paragraph);
			Exit(nameof(ExportParagraphRuns));
		}
		/// <summary>
		/// Start and end write the same bookmark attributes, so matching names pair the two
		/// elements in the output.
		/// </summary>
		protected override void ExportBookmarkStart(Bookmark bookmark)
		{
			Enter(nameof(ExportBookmarkStart));
			EmitType(bookmark);
			if (ExportBookmarkProperties)
			{
				this.Writer.WriteAttributeString("name", bookmark.Name);
				this.Writer.WriteAttributeString("start", bookmark.Start.ToString());
				this.Writer.WriteAttributeString("end", bookmark.End.ToString());
				this.Writer.WriteAttributeString("length", bookmark.Length.ToString());
				this.Writer.WriteAttributeString("normalizedStart", bookmark.NormalizedStart.ToString());
				this.Writer.WriteAttributeString("normalizedEnd", bookmark.NormalizedEnd.ToString());
			}
			base.ExportBookmarkStart(bookmark);
			Exit(nameof(ExportBookmarkStart));
		}
		protected override void ExportBookmarkEnd(Bookmark bookmark)
		{
			Enter(nameof(ExportBookmarkEnd));
			EmitType(bookmark);
			if (ExportBookmarkProperties)
			{
				this.Writer.WriteAttributeString("name", bookmark.Name);
				this.Writer.WriteAttributeString("start", bookmark.Start.ToString());
				this.Writer.WriteAttributeString("end", bookmark.End.ToString());
				this.Writer.WriteAttributeString("length", bookmark.Length.ToString());
				this.Writer.WriteAttributeString("normalizedStart", bookmark.NormalizedStart.ToString());
				this.Writer.WriteAttributeString("normalizedEnd", bookmark.NormalizedEnd.ToString());
			}

			base.ExportBookmarkEnd(bookmark);
			Exit(nameof(ExportBookmarkEnd));
		}
		/// <summary>
		/// Comment anchors get only the element and optional type attribute, with no comment
		/// content.
		/// </summary>
		protected override void ExportCommentStart(Comment comment)
		{
			Enter(nameof(ExportCommentStart));
			EmitType(comment);
			base.ExportCommentStart(comment);
			Exit(nameof(ExportCommentStart));
		}
		protected override void ExportCommentEnd(Comment comment)
		{
			Enter(nameof(ExportCommentEnd));
			EmitType(comment);
			base.ExportCommentEnd(comment);
			Exit(nameof(ExportCommentEnd));
		}
		/// <summary>
		/// The runIndex here comes from the walker's argument, while the typed run overrides write
		/// an index attribute read from the run object itself.
		/// </summary>
		protected override void ExportRun(RunIndex i)
		{
			Enter(nameof(ExportRun));
			this.Writer.WriteAttributeString("runIndex", i.ToString());
			base.ExportRun(i);
			Exit(nameof(ExportRun));
		}
		/// <summary>
		/// Each typed run override below follows the same order: attributes via EmitRun, then text
		/// via EmitRunText, then base. Swapping the first two would make XmlWriter throw, because
		/// attributes cannot follow content.
		/// </summary>
		protected override void ExportCheckBoxRun(CheckBoxRun run)
		{
			Enter(nameof(ExportCheckBoxRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportCheckBoxRun(run);
			Exit(nameof(ExportCheckBoxRun));
		}
		protected override void ExportCustomRun(CustomRun run)
		{
			Enter(nameof(ExportCustomRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportCustomRun(run);
			Exit(nameof(ExportCustomRun));
		}
		protected override void ExportDataContainerRun(DataContainerRun run)
		{
			Enter(nameof(ExportDataContainerRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportDataContainerRun(run);
			Exit(nameof(ExportDataContainerRun));
		}
		protected override void ExportDrawingObjectRun(DrawingObjectRun run)
		{
			Enter(nameof(ExportDrawingObjectRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportDrawingObjectRun(run);
			Exit(nameof(ExportDrawingObjectRun));
		}
		protected override void ExportEndNoteRun(EndnoteRun run)
		{
			Enter(nameof(ExportEndNoteRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportEndNoteRun(run);
			Exit(nameof(ExportEndNoteRun));
		}
		protected override void ExportFieldCodeEndRun(FieldCodeEndRun run)
		{
			Enter(nameof(ExportFieldCodeEndRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportFieldCodeEndRun(run);
			Exit(nameof(ExportFieldCodeEndRun));
		}
		protected override void ExportFieldCodeStartRun(FieldCodeStartRun run)
		{
			Enter(nameof(ExportFieldCodeStartRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportFieldCodeStartRun(run);
			Exit(nameof(ExportFieldCodeStartRun));
		}
		protected override void ExportFieldResultEndRun(FieldResultEndRun run)
		{
			Enter(nameof(ExportFieldResultEndRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportFieldResultEndRun(run);
			Exit(nameof(ExportFieldResultEndRun));
		}
		protected override void ExportFootNoteRun(FootnoteRun run)
		{
			Enter(nameof(ExportFootNoteRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportFootNoteRun(run);
			Exit(nameof(ExportFootNoteRun));
		}
		protected override void ExportInlineObjectRun(InlineObjectRun run)
		{
			Enter(nameof(ExportInlineObjectRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportInlineObjectRun(run);
			Exit(nameof(ExportInlineObjectRun));
		}
		protected override void ExportInlinePictureRun(InlinePictureRun run)
		{
			Enter(nameof(ExportInlinePictureRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportInlinePictureRun(run);
			Exit(nameof(ExportInlinePictureRun));
		}
		protected override void ExportParagraphRun(ParagraphRun run)
		{
			Enter(nameof(ExportParagraphRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportParagraphRun(run);
			Exit(nameof(ExportParagraphRun));
		}
		protected override void ExportSectionRun(SectionRun run)
		{
			Enter(nameof(ExportSectionRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportSectionRun(run);
			Exit(nameof(ExportSectionRun));
		}
		protected override void ExportSeparatorTextRun(SeparatorTextRun run)
		{
			Enter(nameof(ExportSeparatorTextRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportSeparatorTextRun(run);
			Exit(nameof(ExportSeparatorTextRun));
		}
		protected override void ExportTextRun(TextRun run)
		{
			Enter(nameof(ExportTextRun));
			EmitRun(run);
			EmitRunText(run);
			base.ExportTextRun(run);
			Exit(nameof(ExportTextRun));
		}
		/// <summary>
		/// Unlike the switch-guarded PieceTable element in ExportDocument, this writes the current
		/// piece table's whole text buffer regardless of the switches, as the element's first
		/// content.
		/// </summary>
		protected override void ExportPieceTable()
		{
			Enter(nameof(ExportPieceTable));
			string text = this.PieceTable.TextBuffer.ToString();
			EmitText(text);
			base.ExportPieceTable();
			Exit(nameof(ExportPieceTable));
		}
		/// <summary>
		/// Range permissions, revision bookmarks, hyphen runs and note separator runs produce bare
		/// elements: EmitRun is not called for them, so the run switches add nothing here.
		/// </summary>
		protected override void ExportRangePermissionEnd(RangePermission rangePermission)
		{
			Enter(nameof(ExportRangePermissionEnd));
			base.ExportRangePermissionEnd(rangePermission);
			Exit(nameof(ExportRangePermissionEnd));
		}
		protected override void ExportRangePermissionStart(RangePermission rangePermission)
		{
			Enter(nameof(ExportRangePermissionStart));
			base.ExportRangePermissionStart(rangePermission);
			Exit(nameof(ExportRangePermissionStart));
		}
		protected override void ExportMoveFromRevisionBookmarkStart(MoveFromRevisionBookmark revisionBookmark)
		{
			Enter(nameof(ExportMoveFromRevisionBookmarkStart));
			base.ExportMoveFromRevisionBookmarkStart(revisionBookmark);
			Exit(nameof(ExportMoveFromRevisionBookmarkStart));
		}
		protected override void ExportMoveFromRevisionBookmarkEnd(MoveFromRevisionBookmark revisionBookmark)
		{
			Enter(nameof(ExportMoveFromRevisionBookmarkEnd));
			base.ExportMoveFromRevisionBookmarkEnd(revisionBookmark);
			Exit(nameof(ExportMoveFromRevisionBookmarkEnd));
		}
		protected override void ExportMoveToRevisionBookmarkStart(MoveToRevisionBookmark revisionBookmark)
		{
			Enter(nameof(ExportMoveToRevisionBookmarkStart));
			base.ExportMoveToRevisionBookmarkStart(revisionBookmark);
			Exit(nameof(ExportMoveToRevisionBookmarkStart));
		}
		protected override void ExportMoveToRevisionBookmarkEnd(MoveToRevisionBookmark revisionBookmark)
		{
			Enter(nameof(ExportMoveToRevisionBookmarkEnd));
			base.ExportMoveToRevisionBookmarkEnd(revisionBookmark);
			Exit(nameof(ExportMoveToRevisionBookmarkEnd));
		}
		protected override void ExportNonBreakingHyphenRun(NonBreakingHyphenRun run)
		{
			Enter(nameof(ExportNonBreakingHyphenRun));
			base.ExportNonBreakingHyphenRun(run);
			Exit(nameof(ExportNonBreakingHyphenRun));
		}
		protected override void ExportOptionalHyphenRun(OptionalHyphenRun run)
		{
			Enter(nameof(ExportOptionalHyphenRun));
			base.ExportOptionalHyphenRun(run);
			Exit(nameof(ExportOptionalHyphenRun));
		}
		protected override void ExportNoteSeparatorRun(NoteSeparatorRun run)
		{
			Enter(nameof(ExportNoteSeparatorRun));
			base.ExportNoteSeparatorRun(run);
			Exit(nameof(ExportNoteSeparatorRun));
		}
		protected override void ExportNoteContinuationSeparatorRun(NoteContinuationSeparatorRun run)
		{
			Enter(nameof(ExportNoteContinuationSeparatorRun));
			base.ExportNoteContinuationSeparatorRun(run);
			Exit(nameof(ExportNoteContinuationSeparatorRun));
		}
	}
}
