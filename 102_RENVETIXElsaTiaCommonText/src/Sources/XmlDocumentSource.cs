/*
 * Parses an XML document in the Atlastext3 namespace into an in-memory model of styles, hyperlink
 * and bookmark marks, and nested block elements, then replays that model into a DocumentBuilder.
 * The FromXml factories build an XmlReader with optional schema validation against the embedded
 * schema and pass it to the constructor. The constructor loads the whole XML, fills the style
 * tables keyed by id and the mark tables keyed by run id, and then walks the content tree into
 * paragraphs, list paragraphs and tables. Emit walks that tree and wraps every paragraph id and
 * run id in before and after callbacks, so each mark opens at its start id and closes after its
 * end id. The constructor does all parsing, so Emit only reads the parsed state and keeps its
 * open-mark bookkeeping in locals.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
  /// <summary>
  /// Each instance holds a fully parsed document. Emit creates its open-mark table fresh on every
  /// call and does not modify the parsed collections.
  /// </summary>
  public class XmlDocumentSource : ISource
  {
    /// <summary>
    /// Read once by the static constructor and shared by every reader that ValidateDocument and
    /// FromXml create.
    /// </summary>
    public static XmlSchema XmlDocumentSchema { get; }

    static XmlDocumentSource()
    {
      // The schema comes from embedded resource bytes. XmlSchema.Read with a null handler throws
      // on schema errors, which would make the type initializer fail and leave the class unusable.
      var stream = new MemoryStream(Resources.XmlDocumentSchema);
      XmlDocumentSchema = XmlSchema.Read(stream, null);
    }

    /// <summary>
    /// Convenience overload that drops the error message and returns only the validity flag.
    /// </summary>
    public static bool ValidateDocument(Stream stream) { return ValidateDocument(stream, out var firstError); }

    /// <returns><c>true</c> if the atlastext3 document is valid, <c>false</c> otherwise.</returns>
    public static bool ValidateDocument(Stream stream, out string firstError)
    {
      Contract.RequiresNotNull(stream, nameof(stream));

      // Both locals are captured by the validation handler closure below, which is how the first
      // error escapes the event callback.
      string error = null;
      bool hasError = false;

      var readerSettings = new XmlReaderSettings();
      readerSettings.ConformanceLevel = ConformanceLevel.Document;
      readerSettings.Schemas.Add(XmlDocumentSchema);
      readerSettings.ValidationType = ValidationType.Schema;
      // These flags also enforce key, keyref and unique constraints, and they honour inline
      // schemas and schemaLocation hints found in the input.
      readerSettings.ValidationFlags = XmlSchemaValidationFlags.ProcessIdentityConstraints
                                     |  XmlSchemaValidationFlags.ProcessInlineSchema
                                     |  XmlSchemaValidationFlags.ProcessSchemaLocation;

      // Only the first error-severity event is kept. Warnings and any later errors are ignored.
      readerSettings.ValidationEventHandler += (s, e) =>
      {
        if (!hasError && e.Severity == XmlSeverityType.Error)
        {
          hasError = true;
          error = e.Message;
        }
      };

      var reader = XmlReader.Create(stream, readerSettings);

      // Reading stops as soon as an error is recorded, so the rest of the input is not scanned.
      // Malformed XML makes Read throw XmlException instead of raising a validation event, so that
      // case propagates to the caller rather than returning false.
      while (!hasError && reader.Read()) { }

      // firstError stays null when the document is valid.
      firstError = error;
      return !hasError;
    }

    /// <summary>
    /// The whole document is consumed inside the constructor, so the caller's stream can be closed
    /// as soon as this returns.
    /// </summary>
    public static XmlDocumentSource FromXml(Stream stream, IImageLoader imageLoader, bool validateSchema = true)
    {
      Contract.RequiresNotNull(stream, nameof(stream));

      var readerSettings = new XmlReaderSettings();
      // Leaves the caller's stream open after reading, so the caller keeps ownership of it.
      readerSettings.CloseInput = false;
      readerSettings.ConformanceLevel = ConformanceLevel.Document;
      readerSettings.Schemas.Add(XmlDocumentSchema);
      // When validateSchema is false, the schema is still attached, but ValidationType keeps its
      // default of None, so no validation happens.
      if (validateSchema)
      {
        readerSettings.ValidationType = ValidationType.Schema;
        readerSettings.ValidationFlags = XmlSchemaValidationFlags.ProcessIdentityConstraints
                                       |  XmlSchemaValidationFlags.ProcessInlineSchema
                                       |  XmlSchemaValidationFlags.ProcessSchemaLocation;
        // The throw happens inside reader callbacks, so the ArgumentException surfaces from
        // xmlDocument.Load in the constructor. Parsing stops at the first schema error.
        readerSettings.ValidationEventHandler += (s, e) =>
        {
          if (e.Severity == XmlSeverityType.Error)
            throw new ArgumentException(e.Message, nameof(stream), e.Exception);
        };
      }
      var reader = XmlReader.Create(stream, readerSettings);

      return new XmlDocumentSource(reader, imageLoader);
    }

    /// <summary>
    /// String variant of the stream overload. It differs only in the parameter name reported in
    /// errors and in stripping a leading byte-order mark character.
    /// </summary>
    public static XmlDocumentSource FromXml(string xml, IImageLoader imageLoader, bool validateSchema = true)
    {
      Contract.RequiresNotNull(xml, nameof(xml));

      var readerSettings = new XmlReaderSettings();
      readerSettings.ConformanceLevel = ConformanceLevel.Document;
      readerSettings.Schemas.Add(XmlDocumentSchema);
      if (validateSchema)
      {
        readerSettings.ValidationType = ValidationType.Schema;
        readerSettings.ValidationFlags = XmlSchemaValidationFlags.ProcessIdentityConstraints
                                       |  XmlSchemaValidationFlags.ProcessInlineSchema
                                       |  XmlSchemaValidationFlags.ProcessSchemaLocation;
        readerSettings.ValidationEventHandler += (s, e) =>
        {
          if (e.Severity == XmlSeverityType.Error)
            throw new ArgumentException(e.Message, nameof(xml), e.Exception);
        };
      }

      var sr = new StringReader(xml);
      // Peek returns -1 for an empty string, which matches neither value, so empty input goes
      // straight to the reader and fails there.
      int peek = sr.Peek();
      if (peek == 0xFFFE || peek == 0xFEFF) sr.Read(); // skip possible BOM
      var reader = XmlReader.Create(sr, readerSettings);

      return new XmlDocumentSource(reader, imageLoader);
    }

    /// <summary>
    /// Handed to every ImageRun so that images given by URL can be resolved when they are emitted.
    /// </summary>
    public IImageLoader ImageLoader { get; }

    /// <summary>
    /// XmlElement.GetAttribute returns an empty string, not null, when the attribute is absent.
    /// </summary>
    public string Creator { get; }

    /// <summary>
    /// Style tables are filled before any content is parsed, because content elements look their
    /// styles up here by id. With the indexer assignment, a duplicate id overwrites the earlier
    /// entry.
    /// </summary>
    private readonly Dictionary<int, ParagraphStyle> ParagraphStyles = new Dictionary<int, ParagraphStyle>();
    private readonly Dictionary<int, CharacterStyle> CharacterStyles = new Dictionary<int, CharacterStyle>();
    private readonly Dictionary<int, TableStyle> TableStyles = new Dictionary<int, TableStyle>();
    private readonly Dictionary<int, TableCellStyle> TableCellStyles = new Dictionary<int, TableCellStyle>();
    /// <summary>
    /// Hyperlinks and ranged bookmarks, keyed by the id of the run or paragraph where they start.
    /// Several marks can share one start id.
    /// </summary>
    private readonly Dictionary<int, List<Mark>> Marks = new Dictionary<int, List<Mark>>();
    /// <summary>
    /// Zero-width bookmarks, keyed by the id after which they are emitted. Key 0 means the start of
    /// the document.
    /// </summary>
    private readonly Dictionary<int, List<Bookmark>> CollapsedBookmarks = new Dictionary<int, List<Bookmark>>();
    /// <summary>
    /// Top-level blocks in document order. Table cells keep their own nested block lists.
    /// </summary>
    private readonly List<BlockElement> RootBlockElements = new List<BlockElement>();

    public XmlDocumentSource(XmlReader xmlReader, IImageLoader imageLoader)
    {
      Contract.RequiresNotNull(xmlReader, nameof(xmlReader));
      Contract.RequiresNotNull(imageLoader, nameof(imageLoader));

      ImageLoader = imageLoader;

      var xmlDocument = new XmlDocument();
      // Load consumes the reader completely, so schema-validation exceptions from the factories
      // are thrown here.
      xmlDocument.Load(xmlReader);

      // The prefix "a" binds the Atlastext3 namespace for every XPath query that follows,
      // including the relative paths built by SelectElements.
      var namespaceManager = new XmlNamespaceManager(xmlReader.NameTable);
      namespaceManager.AddNamespace("a", XmlDocumentExtensions.Atlastext3NamespaceUri);
      var xdoc = xmlDocument.SelectSingleNode("/a:" + XmlDocumentExtensions.DocumentName, namespaceManager) as XmlElement;

      Creator = xdoc.GetAttribute(XmlDocumentExtensions.CreatorName);

      // Each style section is a container element holding one child per style. Each child's id
      // attribute becomes its key.
      foreach (var node in xdoc.SelectElements(namespaceManager, "{0}/{1}", XmlDocumentExtensions.ParagraphStylesName, XmlDocumentExtensions.ParagraphStyleName))
      {
        var id = node.ToId(XmlDocumentExtensions.IdName);
        var style = new ParagraphStyle(
          node.ToTwip(XmlDocumentExtensions.LeftIndentName),
          node.ToTwip(XmlDocumentExtensions.RightIndentName),
          node.ToTwip(XmlDocumentExtensions.SpacingBeforeName),
          node.ToTwip(XmlDocumentExtensions.SpacingAfterName),
          node.ToParagraphAlignment(XmlDocumentExtensions.AlignmentName),
          node.ToTwip(XmlDocumentExtensions.FirstLineIndentName),
          node.ToLineSpacing(XmlDocumentExtensions.LineSpacingName),
          node.ToTwip(XmlDocumentExtensions.DefaultTabStopSpacingName),
          node.ToTwipList(XmlDocumentExtensions.TabStopsName),
          node.ToDirection(XmlDocumentExtensions.DirectionName),
          node.ToSemanticIntent(XmlDocumentExtensions.SemanticIntentName));

        ParagraphStyles[id] = style;
      }

      foreach (var node in xdoc.SelectElements(namespaceManager, "{0}/{1}", XmlDocumentExtensions.CharacterStylesName, XmlDocumentExtensions.CharacterStyleName))
      {
        var id = node.ToId(XmlDocumentExtensions.IdName);
        var style = new CharacterStyle(
          node.ToFontFamily(XmlDocumentExtensions.FontFamilyName),
          node.ToFontSize(XmlDocumentExtensions.FontSizeName),
          node.ToFontStyle(XmlDocumentExtensions.FontStyleName),
          node.ToUnderline(XmlDocumentExtensions.UnderlineName),
          new TextEffects(
            node.ToStrikeTrough(XmlDocumentExtensions.StrikeTroughName),
            node.ToScript(XmlDocumentExtensions.ScriptName)),
          node.ToColor(XmlDocumentExtensions.ColorName),
          node.ToColor(XmlDocumentExtensions.BackgroundName));

        CharacterStyles[id] = style;
      }

      foreach (var node in xdoc.SelectElements(namespaceManager, "{0}/{1}", XmlDocumentExtensions.TableStylesName, XmlDocumentExtensions.TableStyleName))
      {
        var id = node.ToId(XmlDocumentExtensions.IdName);
        var style = new TableStyle(
          node.ToTwip(XmlDocumentExtensions.LeftIndentName),
          node.ToTwip(XmlDocumentExtensions.RightIndentName),
          node.ToTwip(XmlDocumentExtensions.SpacingBeforeName),
          node.ToTwip(XmlDocumentExtensions.SpacingAfterName),
          node.ToHorizontalAlignment(XmlDocumentExtensions.AlignmentName),
          node.ToDirection(XmlDocumentExtensions.DirectionName));

        TableStyles[id] = style;
      }

      foreach (var node in xdoc.SelectElements(namespaceManager, "{0}/{1}", XmlDocumentExtensions.TableCellStylesName, XmlDocumentExtensions.TableCellStyleName))
      {
        var id = node.ToId(XmlDocumentExtensions.IdName);
        TableCellStyle style;
        // A single border child applies one border definition through the three-argument
        // constructor. Otherwise the four side borders are each looked up and passed separately.
        var borderNode = node.SelectSingleElement(namespaceManager, "{0}", XmlDocumentExtensions.BorderName);
        if (borderNode != null)
        {
          style = new TableCellStyle(
            node.ToVerticalAlignment(XmlDocumentExtensions.AlignmentName),
            borderNode.ToBorder(),
            node.ToColor(XmlDocumentExtensions.BackgroundName));
        }
        else
        {
          style = new TableCellStyle(
            node.ToVerticalAlignment(XmlDocumentExtensions.AlignmentName),
            node.SelectSingleElement(namespaceManager, "{0}", XmlDocumentExtensions.LeftBorderName).ToBorder(),
            node.SelectSingleElement(namespaceManager, "{0}", XmlDocumentExtensions.TopBorderName).ToBorder(),
            node.SelectSingleElement(namespaceManager, "{0}", XmlDocumentExtensions.RightBorderName).ToBorder(),
            node.SelectSingleElement(namespaceManager, "{0}", XmlDocumentExtensions.BottomBorderName).ToBorder(),
            node.ToColor(XmlDocumentExtensions.BackgroundName));
        }

        TableCellStyles[id] = style;
      }

      // A hyperlink is stored under its start id and carries its end id, so Emit can start it
      // before the start run and end it after the end run.
      foreach (var node in xdoc.SelectElements(namespaceManager, "{0}/{1}", XmlDocumentExtensions.HyperlinksName, XmlDocumentExtensions.HyperlinkName))
      {
        var start = node.ToId(XmlDocumentExtensions.StartName);
        var end = node.ToId(XmlDocumentExtensions.EndName);
        var href = node.GetAttribute(XmlDocumentExtensions.HrefName);
        Marks.GetOrAddValue(start).Add(new Hyperlink(end, href));
      }

      foreach (var node in xdoc.SelectElements(namespaceManager, "{0}/{1}", XmlDocumentExtensions.BookmarkRangesName, XmlDocumentExtensions.BookmarkRangeName))
      {
        var id = node.ToId(XmlDocumentExtensions.IdName);
        // A bookmark with a start attribute spans from start to end like a hyperlink. Without one
        // it is zero-width and is recorded only under its end id. For example, end=0 places it
        // before any content.
        if (node.HasAttribute(XmlDocumentExtensions.StartName))
        {
          var start = node.ToId(XmlDocumentExtensions.StartName);
          var end = node.ToId(XmlDocumentExtensions.EndName);

          Marks.GetOrAddValue(start).Add(new Bookmark(end, id));
        }
        else
        {
          var end = node.ToId(XmlDocumentExtensions.EndName);
          CollapsedBookmarks.GetOrAddValue(end).Add(new Bookmark(end, id));
        }
      }

      // Content is parsed last because it depends on every style table above.
      ProcessConent(RootBlockElements, namespaceManager, xdoc.SelectElements(namespaceManager, "{0}/*", XmlDocumentExtensions.ContentName));
    }

    /// <summary>
    /// Dispatches each element on its local name and appends the resulting block to container. It
    /// calls itself for table cell contents, so tables can nest. Any unrecognised element throws
    /// NotImplementedException.
    /// </summary>
    private void ProcessConent(List<BlockElement> container, XmlNamespaceManager ns, IEnumerable<XmlElement> elements)
    {
      foreach (var element in elements)
      {
        switch (element.LocalName)
        {
          case XmlDocumentExtensions.ParagraphName:
          {
            var id = element.ToId(XmlDocumentExtensions.IdName);
            var styleId = element.ToId(XmlDocumentExtensions.StyleName);
            // The indexer throws KeyNotFoundException if the paragraph refers to a style id that
            // was never defined.
            var pStyle = ParagraphStyles[styleId];

            var paragraph = new Paragraph(id, pStyle);
            container.Add(paragraph);

            ProcessParagraphContent(paragraph, element.ChildNodes.OfType<XmlElement>());
            break;
          }
          case XmlDocumentExtensions.ListParagraphName:
          {
            var id = element.ToId(XmlDocumentExtensions.IdName);
            var styleId = element.ToId(XmlDocumentExtensions.StyleName);
            var pStyle = ParagraphStyles[styleId];

            // The first child element describes the list marker, and the remaining children are
            // the paragraph's runs, which is why Skip(1) is used below. First throws
            // InvalidOperationException if there are no child elements.
            var li = element.ChildNodes.OfType<XmlElement>().First();

            int listItemId;
            CharacterStyle listItemStyle;
            string listItemLang;
            Direction listItemDirection;
            ListItem listItem;

            if (li.LocalName == XmlDocumentExtensions.UnorderedListItemName)
            {
              listItemId = li.ToId(XmlDocumentExtensions.IdName);
              // styleId is reused here to hold the marker's character style id, looked up in the
              // character style table rather than the paragraph one.
              styleId = li.ToId(XmlDocumentExtensions.StyleName);
              listItemStyle = CharacterStyles[styleId];
              listItemLang = li.GetAttribute("lang").ToLanguage();
              listItemDirection = li.ToDirection(XmlDocumentExtensions.DirectionName);
              var text = li.GetAttribute("text");

              listItem = new UnorderedListItem(text);
            }
            else if (li.LocalName == XmlDocumentExtensions.OrderedListItemName)
            {
              listItemId = li.ToId(XmlDocumentExtensions.IdName);
              styleId = li.ToId(XmlDocumentExtensions.StyleName);
              listItemStyle = CharacterStyles[styleId];
              listItemLang = li.GetAttribute("lang").ToLanguage();
              listItemDirection = li.ToDirection(XmlDocumentExtensions.DirectionName);
              var orderedListStyle = li.ToOrderedListStyle("listStyle");
              var value = li.ToInt32(XmlDocumentExtensions.ValueName);
              var suffix = li.GetAttribute(XmlDocumentExtensions.SuffixName);

              // The parsed value goes through OrderedListItem.ClampValue with the chosen list
              // style before the item is built.
              listItem = new OrderedListItem(
                orderedListStyle,
                OrderedListItem.ClampValue(orderedListStyle, value),
                suffix);
            }
            else
              throw new NotImplementedException();

            var listParagraph = new ListParagraph(id, pStyle, listItem, listItemId, listItemStyle, listItemLang, listItemDirection);
            container.Add(listParagraph);

            ProcessParagraphContent(listParagraph, element.ChildNodes.OfType<XmlElement>().Skip(1));
            break;
          }
          case XmlDocumentExtensions.TableName:
          {
            var styleId = element.ToId(XmlDocumentExtensions.StyleName);
            var style = TableStyles[styleId];
            // Each width in the twip list becomes one column definition. For example, a list of
            // three widths yields a three-column table.
            var columns = element.ToTwipList(XmlDocumentExtensions.ColumnsName)
              .Select((width) => new TableColumnDefinition(width)).ToArray();

            var table = new Table(style, columns);
            container.Add(table);
            // Every child element of the table is treated as a row.
            foreach (var row in element.ChildNodes.OfType<XmlElement>())
            {
              var tableRow = new TableRow();
              table.Rows.Add(tableRow);

              // Iterating with an explicit XmlElement cast, unlike the OfType filters elsewhere,
              // means a non-element child node of a row, such as a comment, raises
              // InvalidCastException.
              foreach (XmlElement cell in row)
              {
                styleId = cell.ToId(XmlDocumentExtensions.StyleName);
                var cellStyle = TableCellStyles[styleId];
                var colSpan = cell.ToInt32("colSpan");
                var rowSpan = cell.ToInt32("rowSpan");
                var tableCell = new TableCell(cellStyle, colSpan, rowSpan);
                tableRow.Cells.Add(tableCell);
                // Cell contents go through the same block dispatch, so a cell can hold paragraphs,
                // list paragraphs or another table.
                ProcessConent(tableCell.BlockElements, ns, cell.ChildNodes.OfType<XmlElement>());
              }
            }
            break;
          }
          default:
            throw new NotImplementedException();
        }
      }
    }

    /// <summary>
    /// Adds runs to the paragraph in document order. Every run element must carry an id, which is
    /// read before dispatch and later drives the mark callbacks in Emit.
    /// </summary>
    private void ProcessParagraphContent(Paragraph paragraph, IEnumerable<XmlElement> elements)
    {
      foreach (var element in elements)
      {
        var id = element.ToId(XmlDocumentExtensions.IdName);

        switch (element.LocalName)
        {
          case "Text":
          {
            var styleId = element.ToId(XmlDocumentExtensions.StyleName);
            var style = CharacterStyles[styleId];
            var lang = element.GetAttribute("lang").ToLanguage();
            var direction = element.ToDirection(XmlDocumentExtensions.DirectionName);
            // InnerText concatenates all descendant text nodes of the element.
            var text = element.InnerText;
            paragraph.Runs.Add(new TextRun(id, style, text, lang, direction));
            break;
          }
          case XmlDocumentExtensions.ImageName:
          {
            var width = element.ToTwip(XmlDocumentExtensions.WidthName);
            var height = element.ToTwip(XmlDocumentExtensions.HeightName);
            var type = element.ToImageType(XmlDocumentExtensions.TypeName);
            var urlValue = element.GetAttribute(XmlDocumentExtensions.UrlName);
            Uri url = null;
            byte[] imageData = null;
            // Without a URL, the image bytes are the element's base64 text, and
            // Convert.FromBase64String throws FormatException on invalid input. With a URL, only
            // the parsed Uri is stored, and loading is deferred to the image loader at emit time.
            if (string.IsNullOrEmpty(urlValue))
              imageData = Convert.FromBase64String(element.InnerText);
            else
              url = ImageUrl.CreateImageUrl(urlValue);

            paragraph.Runs.Add(new ImageRun(id, width, height, type, imageData, url, ImageLoader));
            break;
          }
          default:
            throw new NotImplementedException();
        }
      }
    }

    /// <summary>
    /// Wraps the block tree in StartDocument and EndDocument. Mark handling is threaded through the
    /// before and after callbacks that every paragraph and run calls with its id.
    /// </summary>
    public void Emit(DocumentBuilder builder)
    {
      Contract.RequiresNotNull(builder, nameof(builder));

      // A zero-width bookmark is written as an immediate start and end pair at its position.
      Action<int> outputCollapsedBookmarksAction = (id) =>
      {
        var list = CollapsedBookmarks.GetValueOrDefault(id);
        if (list != null)
        {
          foreach (var mark in list)
          {
            builder.StartBookmarkRange(mark.Id);
            builder.EndBookmarkRange(mark.Id);
          }
        }
      };

      // Holds marks that have been started but not yet ended, keyed by the id after which they
      // must close. It is local to this call, so repeated Emit calls start clean.
      var openedMarks = new Dictionary<int, List<Mark>>();

      // For example, a hyperlink with start=5 and end=7 is started before run 5 and filed under 7
      // here. Because the tables are keyed by id, the same mechanism works whether the ids belong
      // to runs or paragraphs.
      Action<int> beforeRun = (id) =>
      {
        var list = Marks.GetValueOrDefault(id);
        if (list != null)
        {
          foreach (var mark in list)
          {
            mark.Start(builder);
            openedMarks.GetOrAddValue(mark.EndRunId).Add(mark);
          }
        }
      };

      // Marks ending at this id are closed in the order they were opened. A mark whose end id
      // never occurs is never closed.
      Action<int> afterRun = (id) =>
      {
        var list = openedMarks.GetValueOrDefault(id);
        if (list != null)
        {
          foreach (var mark in list)
          {
            mark.End(builder);
          }
          // Removing the entry keeps a later element with the same id from ending these marks a
          // second time.
          openedMarks.Remove(id);
        }

        // Zero-width bookmarks at this id are written after any ranged marks that close here.
        outputCollapsedBookmarksAction(id);
      };

      builder.StartDocument();

      // Handles zero-width bookmarks recorded with end id 0, placing them before the first block.
      outputCollapsedBookmarksAction(0);

      foreach (var element in RootBlockElements)
        element.Emit(builder, beforeRun, afterRun);

      builder.EndDocument();
    }

    /// <summary>
    /// Base for the inline content of a paragraph. Id is the key that the mark tables use.
    /// </summary>
    private abstract class Run
    {
      public int Id { get; }

      public Run(int id)
      {
        Id = id;
      }

      public abstract void Emit(DocumentBuilder builder);
    }

    private class TextRun : Run
    {
      public CharacterStyle Style { get; }
      public string Language { get; }
      public Direction Direction { get; }
      public string Text { get; }

      public TextRun(int id, CharacterStyle style, string text, string lang, Direction direction)
        : base(id)
      {
        Text = text;
        Language = lang;
        Direction = direction;
        Style = style;
      }

      public override void Emit(DocumentBuilder builder)
      {
        builder.EmitTextRun(Style, Id, Text, Language, Direction);
      }
    }

    private class ImageRun : Run
    {
      public Twip Width { get; }
      public Twip Height { get; }
      public ImageType ImageType { get; }
      public byte[] ImageData { get; }
      public Uri Url { get; }
      public IImageLoader ImageLoader { get; }

      public ImageRun(int id, Twip width, Twip height, ImageType imageType, byte[] imageData, Uri url, IImageLoader imageLoader)
        : base(id)
      {
        Width = width;
        Height = height;
        ImageType = imageType;
        ImageData = imageData;
        Url = url;
        ImageLoader = imageLoader;
      }

      /// <summary>
      /// The stream factory wraps the same byte array in a new MemoryStream on each invocation. URL
      /// images are handed to the loader instead.
      /// </summary>
      public override void Emit(DocumentBuilder builder)
      {
        if (Url == null)
          builder.EmitImage(Width, Height, ImageType, DocumentModel.ImageData.FromStream(() => new MemoryStream(ImageData)), Id);
        else
          builder.EmitImage(Width, Height, ImageType, DocumentModel.ImageData.FromImageLoader(ImageLoader, Url), Id);
      }
    }

    /// <summary>
    /// A span that is opened by Start before its start element and closed by End after the element
    /// whose id equals EndRunId.
    /// </summary>
    private abstract class Mark
    {
      public int EndRunId { get; }

      public Mark(int end)
      {
        EndRunId = end;
      }

      public abstract void Start(DocumentBuilder builder);
      public abstract void End(DocumentBuilder builder);
    }

    private class Hyperlink : Mark
    {
      public string Href { get; }

      public Hyperlink(int end, string href) : base(end)
      {
        Href = href;
      }

      public override void Start(DocumentBuilder builder)
      {
        builder.StartHyperlink(Href);
      }

      public override void End(DocumentBuilder builder)
      {
        builder.EndHyperlink();
      }
    }

    private class Bookmark : Mark
    {
      /// <summary>
      /// The bookmark's own identifier, separate from the inherited EndRunId that controls where it
      /// closes.
      /// </summary>
      public int Id { get; }

      public Bookmark(int end, int id) : base(end)
      {
        Id = id;
      }

      public override void Start(DocumentBuilder builder)
      {
        builder.StartBookmarkRange(Id);
      }

      public override void End(DocumentBuilder builder)
      {
        builder.EndBookmarkRange(Id);
      }
    }

    /// <summary>
    /// Block-level node. Implementations must pass both callbacks around each id they emit so that
    /// marks stay balanced.
    /// </summary>
    private abstract class BlockElement
    {
      public abstract void Emit(DocumentBuilder builder, Action<int> beforeRunAction, Action<int> afterRunAction);
    }

    private class Paragraph : BlockElement
    {
      public int Id { get; }
      public List<Run> Runs { get; }
      public ParagraphStyle Style { get; }

      public Paragraph(int id, ParagraphStyle style)
      {
        Id = id;
        Style = style;
        Runs = new List<Run>();
      }

      public override string ToString()
      {
        return String.Format("Paragraph #{0}".NlsNeutral(), Id);
      }

      /// <summary>
      /// The paragraph's own id also passes through the callbacks, so a mark can start or end at
      /// the paragraph itself. After that, each run is wrapped the same way in order.
      /// </summary>
      public override void Emit(DocumentBuilder builder, Action<int> beforeRunAction, Action<int> afterRunAction)
      {
        beforeRunAction(Id);
        Emit(builder);
        afterRunAction(Id);

        foreach (var run in Runs)
        {
          beforeRunAction(run.Id);
          run.Emit(builder);
          afterRunAction(run.Id);
        }
      }

      /// <summary>
      /// Overridden by ListParagraph to emit the list marker data. The callback order in Emit above
      /// stays the same for both.
      /// </summary>
      protected virtual void Emit(DocumentBuilder builder)
      {
        builder.StartParagraph(Style, Id);
      }
    }

    private class ListParagraph : Paragraph
    {
      public int ListItemId { get; }
      public ListItem ListItem { get; }
      public string ListItemLanguage { get; }
      public CharacterStyle ListItemStyle { get; }
      public Direction ListItemDirection { get; }

      public ListParagraph(
        int id,
        ParagraphStyle style,
        ListItem listItem, int listItemId, CharacterStyle listItemStyle, string listItemLang, Direction direction)
        : base(id, style)
      {
        ListItem = listItem;
        ListItemId = listItemId;
        ListItemStyle = listItemStyle;
        ListItemLanguage = listItemLang;
        ListItemDirection = direction;
      }

      protected override void Emit(DocumentBuilder builder)
      {
        builder.StartListParagraph(Style, Id, ListItem, ListItemStyle, ListItemId, ListItemLanguage, ListItemDirection);
      }

      public override string ToString()
      {
        return String.Format("List Paragraph #{0}".NlsNeutral(), Id);
      }
    }

    private class Table : BlockElement
    {
      public TableStyle Style { get; }
      public IReadOnlyList<TableColumnDefinition> Columns { get; }
      public List<TableRow> Rows { get; }

      public Table(TableStyle style, IReadOnlyList<TableColumnDefinition> columns)
      {
        Style = style;
        Columns = columns;
        Rows = new List<TableRow>();
      }

      /// <summary>
      /// Cell blocks are emitted with the same callbacks, so marks can open outside a table and
      /// close inside it, or the other way round.
      /// </summary>
      public override void Emit(DocumentBuilder builder, Action<int> beforeRunAction, Action<int> afterRunAction)
      {
        builder.StartTable(Style, Columns);

        foreach (var row in Rows)
        {
          builder.StartTableRow();

          foreach (var cell in row.Cells)
          {
            builder.StartTableCell(cell.Style, cell.ColumnSpan, cell.RowSpan);

            foreach (var element in cell.BlockElements)
              element.Emit(builder, beforeRunAction, afterRunAction);
          }
        }

        builder.EndTable();
      }
    }

    private class TableRow
    {
      public List<TableCell> Cells { get; }
      public TableRow()
      {
        Cells = new List<TableCell>();
      }
    }

    private class TableCell
    {
      public TableCellStyle Style { get; }
      public int ColumnSpan { get; }
      public int RowSpan { get; }
      /// <summary>
      /// Filled by the recursive content parse for this cell and emitted in order by Table.Emit.
      /// </summary>
      public readonly List<BlockElement> BlockElements = new List<BlockElement>();

      public TableCell(TableCellStyle style, int columnSpan, int rowSpan)
      {
        Style = style;
        ColumnSpan = columnSpan;
        RowSpan = rowSpan;
      }
    }
  }
}
