/*
 * Parses an XML text document into an in-memory model and replays that model into a
 * DocumentBuilder. The XML may first be checked against an embedded schema, and it may arrive
 * wrapped in a versioned container. Loading turns a stream or string into an XmlReader, loads the
 * whole tree into an XmlDocument and selects the root Document element. The internal constructor
 * then fills shared lookup tables: meta entries, four style tables keyed by integer id, hyperlink
 * and bookmark marks keyed by run id. Content is parsed last, because paragraphs, list items,
 * tables and runs resolve their styles from those tables. Emit walks the parsed block elements,
 * calling per-run callbacks that start marks before their first run, end them after their last
 * run, and output collapsed bookmarks. The instance also serves as the builder's upstream context,
 * reporting the highest run id in use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Versioning;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
   /// <summary>
   ///  Implements an <see cref="T:System.Xml.XmlReader"/> based <see cref="ISource"/>.
   /// </summary>
   public class XmlDocumentSource : ISource, IUpstreamContext, DocumentBuilder.IHighestUsedRunId, IUpstreamService
   {
      /// <summary>
      ///  Gets a schema object that can be used to validated documents.
      /// </summary>
      public static XmlSchema XmlDocumentSchema { get; }

      /// <summary>
      /// Runs once, before the type is first used, and loads the schema from the assembly's
      /// embedded resources. Any exception thrown here leaves the type unusable, surfacing as
      /// TypeInitializationException.
      /// </summary>
      static XmlDocumentSource()
      {
         using var xsdStream = typeof( XmlDocumentSource ).Assembly.GetManifestResourceStream( "RENVETIX.ElsaTia.Common.Text.Internal.XmlDocumentSchema.xsd".NlsNeutral() );
         using var xsdReader = new XmlTextReader( xsdStream );
         // With a null event handler, XmlSchema.Read throws on any schema error instead of
         // reporting it, so a broken embedded schema fails type initialization.
         XmlDocumentSchema = XmlSchema.Read( xsdReader, null );
      }

      /// <summary>
      ///  Validates the given stream against the document schema.
      /// </summary>
      /// <param name="stream">
      ///  A stream that contains the XML to validate.
      /// </param>
      /// <returns>
      ///  <c>true</c> if the XML is valid, <c>false</c> if otherwise.
      /// </returns>
      public static bool ValidateDocument( Stream stream )
      {
         // Delegates to the two-argument overload and discards the message.
         return ValidateDocument( stream, out var _ );
      }

      /// <summary>
      ///  Validates the given stream against the document schema.
      /// </summary>
      /// <param name="stream">
      ///  A stream that contains the XML to validate.
      /// </param>
      /// <param name="firstError">
      ///  The error message of the first error that was found or <c>null</c> if no error
      ///  was found.
      /// </param>
      /// <returns>
      ///  <c>true</c> if the XML is valid, <c>false</c> if otherwise.
      /// </returns>
      public static bool ValidateDocument( Stream stream, out string firstError )
      {
         // Only schema errors become a false return; XML that is not well formed makes reader.Read
         // throw XmlException, which propagates to the caller.
         Contract.RequiresNotNull( stream, nameof(stream) );

         // Both locals are captured by the handler closure below, which is how the handler passes
         // its result back to this method.
         string? error = null;
         var hasError = false;
         XmlReaderSettings settings = new()
         {
            ConformanceLevel = ConformanceLevel.Document,
            ValidationType   = ValidationType.Schema,
            ValidationFlags  = XmlSchemaValidationFlags.ProcessIdentityConstraints
                             | XmlSchemaValidationFlags.ProcessInlineSchema
                             | XmlSchemaValidationFlags.ProcessSchemaLocation
         };
         settings.Schemas.Add( XmlDocumentSchema );
         // Records only the first event of Error severity; warnings are ignored, and later errors
         // cannot overwrite the first message because of the hasError check.
         settings.ValidationEventHandler += ( s, e ) =>
                                            {
                                               if( !hasError && e.Severity == XmlSeverityType.Error )
                                               {
                                                  hasError = true;
                                                  error = e.Message;
                                               }
                                            };

         // XmlReaderSettings.CloseInput is false by default, so disposing the reader leaves the
         // caller's stream open, positioned wherever reading stopped.
         using var reader = XmlReader.Create( stream, settings );
         // Reading stops at the first error instead of scanning the rest of the document.
         // Validation happens as a side effect of advancing the reader, so the loop body is empty.
         while( !hasError && reader.Read() )
         {
            ;
         }

         // The null-forgiving operator hides that firstError is null whenever the document is
         // valid, even though the parameter type is non-nullable.
         firstError = error!;
         return !hasError;
      }

      /// <summary>
      ///  Loads a <see cref="XmlDocumentSource"/> from the given stream.
      /// </summary>
      /// <param name="stream">
      ///  The stream to load the source from.
      /// </param>
      /// <param name="imageLoader">
      ///  The image loader to use when the current document needs to load an external image.
      ///  This must not be <c>null</c>.
      /// </param>
      /// <param name="validateSchema">
      ///  Defines whether the input shall be validated against the schema.
      /// </param>
      /// <returns>
      ///  The loaded document source.
      /// </returns>
      /// <exception cref="ArgumentException">
      ///  Thrown when a validation error occurs when parsing the stream.
      /// </exception>
      public static XmlDocumentSource FromXml( Stream stream, IImageLoader imageLoader, bool validateSchema = true )
      {
         // Schema errors are not reported here. They are raised later as ArgumentException, when
         // the constructor loads the reader and the handler in CreateXmlReaderSettings fires.
         Contract.RequiresNotNull( stream, nameof(stream) );

         XmlReader reader;
         // A versioned container is unwrapped by XmlVersionedDocument, and the inner document is
         // read with the same settings. Otherwise the stream is read directly. Both paths pass
         // validateSchema through.
         if( XmlVersionedDocument.IsVersionedDocument( stream ) )
         {
            reader = XmlReader.Create( XmlVersionedDocument.CreateDocumentXmlReaderFromVersionedDocumentXml( stream, validateSchema ),
                                       CreateXmlReaderSettings( validateSchema, nameof(stream) ) );
         }
         else
            reader = XmlReader.Create( stream, CreateXmlReaderSettings( validateSchema, nameof(stream) ) );

         // The reader is not disposed here. The constructor consumes it completely through
         // XmlDocument.Load before this method returns.
         return new XmlDocumentSource( reader, imageLoader );
      }

      /// <summary>
      ///  Loads a <see cref="XmlDocumentSource"/> from the given XML string.
      /// </summary>
      /// <param name="xml">
      ///  Part of the XML to load the source from.
      /// </param>
      /// <param name="imageLoader">
      ///  The image loader to use when the current document needs to load an external image.
      ///  This must not be <c>null</c>.
      /// </param>
      /// <param name="validateSchema">
      ///  Defines whether the input shall be validated against the schema.
      /// </param>
      /// <returns>
      ///  The loaded document source.
      /// </returns>
      /// <exception cref="ArgumentException">
      ///  Thrown when a validation error occurs when parsing the stream.
      /// </exception>
      public static XmlDocumentSource FromXml( string xml, IImageLoader imageLoader, bool validateSchema = true )
      {
         Contract.RequiresNotNull( xml, nameof(xml) );

         // The string is read through a StringReader so that a leading byte order mark can be
         // consumed before the XmlReader sees the text.
         StringReader stringReader = new( xml );
         var next = stringReader.Peek();
         // Peek returns the first UTF-16 code unit without consuming it. A byte order mark in
         // either byte order is dropped with a single Read.
         if( next == 0xFEFF || next == 0xFFFE )
         {
            stringReader.Read();
         }

         XmlReader reader;
         // The versioned-document check looks at the full string, while reading continues from
         // stringReader past any skipped mark.
         if( XmlVersionedDocument.IsVersionedDocument( xml ) )
         {
            reader = XmlReader.Create( XmlVersionedDocument.CreateDocumentXmlReaderFromVersionedDocumentXml( stringReader, validateSchema ),
                                       CreateXmlReaderSettings( validateSchema, nameof(stringReader) ) );
         }
         else
            reader = XmlReader.Create( stringReader, CreateXmlReaderSettings( validateSchema, nameof(xml) ) );

         return new XmlDocumentSource( reader, imageLoader );
      }

      /// <summary>
      /// Builds the reader settings shared by both FromXml overloads and by XmlVersionedDocument
      /// callers inside the assembly. The schema is always added to the set, but it only takes
      /// effect when validateSchema turns on schema validation. parameterName becomes the ParamName
      /// of the ArgumentException raised on the first error.
      /// </summary>
      internal static XmlReaderSettings CreateXmlReaderSettings( bool validateSchema, string parameterName )
      {
         XmlReaderSettings settings = new()
         {
            ConformanceLevel = ConformanceLevel.Document
         };
         settings.Schemas.Add( XmlDocumentSchema );
         if( validateSchema )
         {
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = XmlSchemaValidationFlags.ProcessIdentityConstraints
                                     | XmlSchemaValidationFlags.ProcessInlineSchema
                                     | XmlSchemaValidationFlags.ProcessSchemaLocation;
            // Throwing inside the handler aborts the read in progress, so the exception escapes
            // from whichever Read or Load call triggered validation. Warnings do not throw.
            settings.ValidationEventHandler += ( s, e ) =>
                                               {
                                                  if( e.Severity == XmlSeverityType.Error )
                                                  {
                                                     // The original XmlSchemaException is kept as the
                                                     // inner exception, so line information stays
                                                     // available to callers.
                                                     throw new ArgumentException( e.Message, parameterName, e.Exception );
                                                  }
                                               };
         }

         return settings;
      }

      /// <summary>
      ///  Gets the image loader that is used by the current instance.
      /// </summary>
      public IImageLoader ImageLoader { get; }

      /// <summary>
      ///  Gets the stored creator value.
      /// </summary>
      public string? Creator { get; }

      /// <summary>
      ///  Gets the version ID of the loaded document.
      /// </summary>
      public Guid VersionId { get; }

      /// <summary>
      ///  Constructs a new instance.
      /// </summary>
      /// <param name="xmlReader">
      ///  An <see cref="XmlReader"/> that supplies an XML document.
      ///  This must not be <c>null</c>.
      /// </param>
      /// <param name="imageLoader">
      ///  The image loader to use when the current document needs to load an external image.
      ///  This must not be <c>null</c>.
      /// </param>
      public XmlDocumentSource( XmlReader xmlReader, IImageLoader imageLoader )
         : this( GetDocumentElement( xmlReader ), imageLoader )
      {
      }

      /// <summary>
      /// Name and value pairs from the Meta section. A list keeps document order and allows
      /// duplicate names; it is handed unchanged to StartDocument.
      /// </summary>
      private readonly List<KeyValuePair<string, string>>            MetaInformation        = new();
      /// <summary>
      /// Each style table maps the id attribute to a parsed style. Content elements look styles up
      /// by id through the indexer, so an unknown id throws KeyNotFoundException during
      /// construction.
      /// </summary>
      private readonly Dictionary<int, ParagraphStyle>               ParagraphStyles        = new();
      private readonly Dictionary<int, CharacterStyle>               CharacterStyles        = new();
      private readonly Dictionary<int, TableStyle>                   TableStyles            = new();
      private readonly Dictionary<int, TableCellStyle>               TableCellStyles        = new();
      /// <summary>
      /// Hyperlinks and bookmark ranges keyed by the id of the run they start before. One run may
      /// start several marks, kept in document order.
      /// </summary>
      private readonly Dictionary<int, List<Mark>>                   Marks                  = new();
      /// <summary>
      /// Bookmarks without a start attribute, keyed by the run id after which they are output as an
      /// empty start and end pair.
      /// </summary>
      private readonly Dictionary<int, List<Bookmark>>               CollapsedBookmarks     = new();
      /// <summary>
      /// Top-level paragraphs, list paragraphs and tables in document order; Emit and GetHighestId
      /// both walk this list.
      /// </summary>
      private readonly List<BlockElement>                            RootBlockElements      = new();

      /// <summary>
      /// Order matters: the style tables and marks must be filled before ProcessConent runs,
      /// because content resolves styles by id while it is parsed. A duplicate id in any style
      /// section silently replaces the earlier entry, since all four loops assign through the
      /// indexer.
      /// </summary>
      internal XmlDocumentSource( XmlElement document, IImageLoader imageLoader )
      {
         Contract.RequiresNotNull( document, nameof(document) );
         Contract.RequiresNotNull( imageLoader, nameof(imageLoader) );

         ImageLoader = imageLoader;

         // Maps the prefix to the document schema namespace. Every selection helper below receives
         // this manager along with the local names it selects.
         XmlNamespaceManager nsm = new( document.OwnerDocument!.NameTable );
         nsm.AddNamespace( "a", XmlDocumentConstants.XmlSchemaUri );

         // The version attribute must parse as a GUID; otherwise XmlConvert.ToGuid throws
         // FormatException and construction fails.
         VersionId = XmlConvert.ToGuid( document.GetAttribute( "version" ) );
         // XmlElement.GetAttribute never returns null, so Creator is never null when it is set
         // here, despite its nullable type.
         Creator = document.GetAttribute( "creator" );

         foreach( var metaInformationElement in document.SelectElements( nsm, "{0}/{1}", "Meta", "Info" ) )
         {
            var name = metaInformationElement.GetAttribute( "name" );
            MetaInformation.Add( new KeyValuePair<string, string>( name, metaInformationElement.InnerText ) );
         }

         // Paragraph styles carry indents, spacing, alignment, line spacing, tab stops, direction
         // and semantic intent, each converted by an attribute helper.
         foreach( var paragraphStyleElement in document.SelectElements( nsm, "{0}/{1}", "ParagraphStyles", "ParagraphStyle" ) )
         {
            var id = paragraphStyleElement.ToId( "id" );
            ParagraphStyle paragraphStyle = new( paragraphStyleElement.ToTwip( "leftIndent" ),
                                                 paragraphStyleElement.ToTwip( "rightIndent" ),
                                                 paragraphStyleElement.ToTwip( "spacingBefore" ),
                                                 paragraphStyleElement.ToTwip( "spacingAfter" ),
                                                 paragraphStyleElement.ToParagraphAlignment( "alignment" ),
                                                 paragraphStyleElement.ToTwip( "firstLineIndent" ),
                                                 paragraphStyleElement.ToLineSpacing( "lineSpacing" ),
                                                 paragraphStyleElement.ToTwip( "defaultTabStopSpacing" ),
                                                 paragraphStyleElement.ToTwipList( "tabStops" ),
                                                 paragraphStyleElement.ToDirection( "direction" ),
                                                 paragraphStyleElement.ToSemanticIntent( "semanticIntent" ) );
            ParagraphStyles[ id ] = paragraphStyle;
         }

         foreach( var characterStyleElement in document.SelectElements( nsm, "{0}/{1}", "CharacterStyles", "CharacterStyle" ) )
         {
            var id = characterStyleElement.ToId( "id" );
            // Strike-through and script are grouped into a single TextEffects value; foreground
            // and background colours come from separate attributes.
            CharacterStyle characterStyle = new( characterStyleElement.ToFontFamily( "fontFamily" ),
                                                 characterStyleElement.ToFontSize( "fontSize" ),
                                                 characterStyleElement.ToFontStyle( "fontStyle" ),
                                                 characterStyleElement.ToUnderline( "underline" ),
                                                 new TextEffects( characterStyleElement.ToStrikeTrough( "strikeTrough" ),
                                                                  characterStyleElement.ToScript( "script" ) ),
                                                 characterStyleElement.ToColor( "color" ),
                                                 characterStyleElement.ToColor( "background" ) );
            CharacterStyles[ id ] = characterStyle;
         }

         foreach( var tableStyleElement in document.SelectElements( nsm, "{0}/{1}", "TableStyles", "TableStyle" ) )
         {
            var id = tableStyleElement.ToId( "id" );
            var tableStyle = new TableStyle( tableStyleElement.ToTwip( "leftIndent" ),
                                             tableStyleElement.ToTwip( "rightIndent" ),
                                             tableStyleElement.ToTwip( "spacingBefore" ),
                                             tableStyleElement.ToTwip( "spacingAfter" ),
                                             tableStyleElement.ToHorizontalAlignment( "alignment" ),
                                             tableStyleElement.ToDirection( "direction" ) );
            TableStyles[ id ] = tableStyle;
         }

         foreach( var tableCellStyleElement in document.SelectElements( nsm, "{0}/{1}", "TableCellStyles", "TableCellStyle" ) )
         {
            var id = tableCellStyleElement.ToId( "id" );

            TableCellStyle tableCellStyle;
            // A single Border element selects the three-argument TableCellStyle constructor.
            // Otherwise each side's element is looked up on its own and passed in left, top,
            // right, bottom order.
            var borderElement = tableCellStyleElement.SelectSingleElement( nsm, "{0}", "Border" );
            if( borderElement != null )
            {
               tableCellStyle = new TableCellStyle( tableCellStyleElement.ToVerticalAlignment( "alignment" ),
                                                    borderElement.ToBorder(),
                                                    tableCellStyleElement.ToColor( "background" ) );
            }
            else
               tableCellStyle = new TableCellStyle( tableCellStyleElement.ToVerticalAlignment( "alignment" ),
                                                    tableCellStyleElement.SelectSingleElement( nsm, "{0}", "LeftBorder" ).ToBorder(),
                                                    tableCellStyleElement.SelectSingleElement( nsm, "{0}", "TopBorder" ).ToBorder(),
                                                    tableCellStyleElement.SelectSingleElement( nsm, "{0}", "RightBorder" ).ToBorder(),
                                                    tableCellStyleElement.SelectSingleElement( nsm, "{0}", "BottomBorder" ).ToBorder(),
                                                    tableCellStyleElement.ToColor( "background" ) );

            TableCellStyles[ id ] = tableCellStyle;
         }

         // Each hyperlink is stored under its start run id and remembers its end run id. Emit
         // later brackets the runs from start to end with StartHyperlink and EndHyperlink.
         foreach( var hyperlinkElement in document.SelectElements( nsm, "{0}/{1}", "Hyperlinks", "Hyperlink" ) )
         {
            var start = hyperlinkElement.ToId( "start" );
            var end = hyperlinkElement.ToId( "end" );
            var href = hyperlinkElement.GetAttribute( "href" );
            Marks.GetOrAddValue( start ).Add( new Hyperlink( end, href ) );
         }

         foreach( var bookmarkElement in document.SelectElements( nsm, "{0}/{1}", "BookmarkRanges", "BookmarkRange" ) )
         {
            var id = bookmarkElement.ToId( "id" );
            // The presence of a start attribute decides the bookmark kind. A ranged bookmark is a
            // Mark like a hyperlink; a collapsed one has only a position, taken from its end
            // attribute.
            if( bookmarkElement.HasAttribute( "start" ) )
            {
               var start = bookmarkElement.ToId( "start" );
               var end = bookmarkElement.ToId( "end" );
               Marks.GetOrAddValue( start ).Add( new Bookmark( end, id ) );
            }
            else
            {
               var position = bookmarkElement.ToId( "end" );
               // For a collapsed bookmark the end run id equals its position; the value is not
               // used, because collapsed bookmarks are never put into openedMarks.
               CollapsedBookmarks.GetOrAddValue( position ).Add( new Bookmark( position, id ) );
            }
         }

         // Parsed last so that every style and mark table is complete. Each child of Content
         // becomes a root block element.
         ProcessConent( RootBlockElements, nsm, document.SelectElements( nsm, "{0}/*", "Content" ) );
      }

      /// <summary>
      /// Loads the reader's whole document into memory; with validation on, schema errors are
      /// thrown from document.Load. Returns the root Document element from the schema namespace,
      /// located with the same prefix mapping the constructor uses.
      /// </summary>
      private static XmlElement GetDocumentElement( XmlReader xmlReader )
      {
         Contract.RequiresNotNull( xmlReader, nameof(xmlReader) );

         XmlDocument document = new();
         document.Load( xmlReader );

         XmlNamespaceManager nsm = new( xmlReader.NameTable );
         nsm.AddNamespace( "a", XmlDocumentConstants.XmlSchemaUri );

         return document.SelectSingleElement( nsm, "/{0}".NlsNeutral(), "Document" );
      }

      /// <summary>
      /// Appends one block element per XML element to container. It recurses for table cells, so
      /// cells hold the same kinds of block as the document root. Any element name other than
      /// Paragraph, ListParagraph or Table throws NotImplementedException.
      /// </summary>
      private void ProcessConent( List<BlockElement> container, XmlNamespaceManager ns, IEnumerable<XmlElement> elements )
      {
         foreach( var element in elements )
         {
            switch( element.LocalName )
            {
               case "Paragraph":
               {
                  var styleId = element.ToId( "style" );
                  // The paragraph is added to the container before its runs are parsed; the runs
                  // are filled into the same object afterwards.
                  Paragraph paragraph = new( ParagraphStyles[ styleId ] );
                  container.Add( paragraph );

                  ProcessParagraphContent( paragraph, element.ChildNodes.OfType<XmlElement>() );
                  break;
               }

               case "ListParagraph":
               {
                  var styleId = element.ToId( "style" );
                  var paragraphStyle = ParagraphStyles[ styleId ];

                  // The first child element is always taken as the list item marker, and the
                  // remaining children are the paragraph's runs (see the Skip(1) below). A
                  // ListParagraph with no child elements makes First throw
                  // InvalidOperationException.
                  var listElement = element.ChildNodes.OfType<XmlElement>().First();

                  int itemId;
                  ListItem item;
                  CharacterStyle itemStyle;
                  string? itemLang;
                  Direction itemDirection;
                  if( listElement.LocalName == "UnorderedListItem" )
                  {
                     itemId = listElement.ToId( "id" );
                     // styleId is reused here: it now names a character style for the marker, not
                     // the paragraph style read above.
                     styleId = listElement.ToId( "style" );
                     itemStyle = CharacterStyles[ styleId ];
                     itemLang = listElement.GetAttribute( "lang" ).ToLanguage();
                     itemDirection = listElement.ToDirection( "direction" );
                     item = new UnorderedListItem( listElement.GetAttribute( "text" ) );
                  }
                  else if( listElement.LocalName == "OrderedListItem" )
                  {
                     itemId = listElement.ToId( "id" );
                     styleId = listElement.ToId( "style" );
                     itemStyle = CharacterStyles[ styleId ];
                     itemLang = listElement.GetAttribute( "lang" ).ToLanguage();
                     itemDirection = listElement.ToDirection( "direction" );

                     var style = listElement.ToOrderedListStyle( "listStyle" );
                     var value = listElement.ToInt32( "value" );
                     var suffix = listElement.GetAttribute( "suffix" );
                     // The raw value attribute is passed through OrderedListItem.ClampValue
                     // together with the list style before the item is created.
                     item = new OrderedListItem( style, OrderedListItem.ClampValue( style, value ), suffix );
                  }
                  else
                     throw new NotImplementedException();

                  ListParagraph paragraph = new( paragraphStyle, item, itemId, itemStyle, itemLang, itemDirection );
                  container.Add( paragraph );

                  ProcessParagraphContent( paragraph, element.ChildNodes.OfType<XmlElement>().Skip( 1 ) );
                  break;
               }

               case "Table":
               {
                  var styleId = element.ToId( "style" );
                  var tableStyle = TableStyles[ styleId ];
                  // The columns attribute is a twip list, and each width becomes one column
                  // definition in the same order.
                  var columnDefinitions = element.ToTwipList( "columns" )
                                                 .Select( width => new TableColumnDefinition( width ) )
                                                 .ToArray();

                  Table table = new( tableStyle, columnDefinitions );
                  container.Add( table );

                  // Every child element of Table is treated as a row, and every child of a row as
                  // a cell. The explicit XmlElement cast in the inner loop requires a row's child
                  // nodes to be elements only.
                  foreach( var rowElement in element.ChildNodes.OfType<XmlElement>() )
                  {
                     TableRow tableRow = new();
                     table.Rows.Add( tableRow );

                     foreach( XmlElement cellElement in rowElement )
                     {
                        styleId = cellElement.ToId( "style" );
                        var tableCellStyle = TableCellStyles[ styleId ];

                        // Column and row spans are copied as parsed; no range checks are made
                        // here.
                        var colSpan = cellElement.ToInt32( "colSpan" );
                        var rowSpan = cellElement.ToInt32( "rowSpan" );
                        TableCell tableCell = new( tableCellStyle, colSpan, rowSpan );
                        tableRow.Cells.Add( tableCell );

                        // Cell contents go into the cell's own BlockElements list, so paragraphs
                        // and nested tables parse exactly as at the document root.
                        ProcessConent( tableCell.BlockElements, ns, cellElement.ChildNodes.OfType<XmlElement>() );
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
      /// Appends one run per element to the paragraph in document order. Every run element must
      /// carry an id attribute; it is read before the switch and later matches marks and collapsed
      /// bookmarks during Emit.
      /// </summary>
      private void ProcessParagraphContent( Paragraph paragraph, IEnumerable<XmlElement> elements )
      {
         foreach( var element in elements )
         {
            var id = element.ToId( "id" );
            switch( element.LocalName )
            {
               case "Text":
               {
                  var styleId = element.ToId( "style" );
                  var style = CharacterStyles[ styleId ];
                  var language = element.GetAttribute( "lang" ).ToLanguage();
                  var direction = element.ToDirection( "direction" );
                  // InnerText concatenates all descendant text, so the run text is the element's
                  // full text content.
                  var text = element.InnerText;
                  paragraph.Runs.Add( new TextRun( id, style, text, language, direction ) );
                  break;
               }

               case "Image":
               {
                  var width = element.ToTwip( "width" );
                  var height = element.ToTwip( "height" );
                  var type = element.ToImageType( "type" );
                  var url = element.GetAttribute( "url" );
                  Uri? uri = null;
                  byte[]? imageData = null;
                  // An image either points to an external url, loaded later through ImageLoader,
                  // or carries base64 data in its body. Invalid base64 makes
                  // Convert.FromBase64String throw FormatException.
                  if( string.IsNullOrEmpty( url ) )
                     imageData = Convert.FromBase64String( element.InnerText );
                  else
                     uri = ImageUrl.CreateImageUrl( url );
                  paragraph.Runs.Add( new ImageRun( id, width, height, type, imageData, uri, ImageLoader ) );
                  break;
               }

               case "NextParagraph":
               {
                  var styleId = element.ToId( "style" );
                  var style = CharacterStyles[ styleId ];
                  var language = element.GetAttribute( "lang" ).ToLanguage();
                  var direction = element.ToDirection( "direction" );
                  // A NextParagraph run has no text of its own; only its style, language and
                  // direction are carried into the builder.
                  paragraph.Runs.Add( new NextParagraphRun( id, style, language, direction ) );
                  break;
               }

               default:
                  throw new NotImplementedException();
            }
         }
      }

      /// <summary>
      ///  Emits the document structure to mark the given builder.
      /// </summary>
      /// <param name="builder">
      ///  The <see cref="DocumentBuilder"/> that shall receive the document stucture informations.
      /// </param>
      public void Emit( DocumentBuilder builder )
      {
         // Replays the parsed model: it sets the upstream context, starts the document, emits each
         // root block with the two run callbacks, then ends the document.
         Contract.RequiresNotNull( builder, nameof(builder) );

         // A collapsed bookmark is output as a start immediately followed by its end, so it marks
         // a position without enclosing any run.
         Action<int> outputCollapsedBookmarksAction = id =>
                                                      {
                                                         var bookmarks = CollapsedBookmarks.GetValueOrDefault( id );
                                                         if( bookmarks != null )
                                                         {
                                                            foreach( var bookmark in bookmarks )
                                                            {
                                                               builder.StartBookmarkRange( bookmark.Id );
                                                               builder.EndBookmarkRange( bookmark.Id );
                                                            }
                                                         }
                                                      };

         // Marks that have started and still wait for their end run, keyed by end run id. Example:
         // a hyperlink with start 3 and end 5 starts before run 3, is stored under 5, and ends
         // after run 5, so runs 3, 4 and 5 are inside it.
         Dictionary<int, List<Mark>> openedMarks = new();
         Action<int> beforeRunAction = id =>
                                       {
                                          var marks = Marks.GetValueOrDefault( id );
                                          if( marks != null )
                                          {
                                             foreach( var mark in marks )
                                             {
                                                // When start and end are the same id, the mark
                                                // starts before that run and ends right after it.
                                                mark.Start( builder );
                                                openedMarks.GetOrAddValue( mark.EndRunId ).Add( mark );
                                             }
                                          }
                                       };

         Action<int> afterRunAction = id =>
                                      {
                                         var marks = openedMarks.GetValueOrDefault( id );
                                         if( marks != null )
                                         {
                                            // Marks that share an end id are ended in the order
                                            // they were started, not in reverse.
                                            foreach( var mark in marks )
                                               mark.End( builder );
                                            // Removing the entry stops a later run with the same
                                            // id from ending these marks a second time.
                                            openedMarks.Remove( id );
                                         }

                                         // Collapsed bookmarks at this position come after any
                                         // marks ending here, so they sit just behind the run.
                                         outputCollapsedBookmarksAction( id );
                                      };

         // Set before StartDocument, so the builder can already query services such as the highest
         // run id while it starts.
         builder.SetUpstreamContext( this );
         builder.StartDocument( VersionId, MetaInformation );

         // output first collpased bookmarks
         outputCollapsedBookmarksAction( 0 );

         foreach( var element in RootBlockElements )
         {
            element.Emit( builder, beforeRunAction, afterRunAction );
         }

         builder.EndDocument();
      }

      /// <summary>
      /// Only DocumentBuilder.IHighestUsedRunId is served, by this instance; any other service type
      /// gets default, which is null for reference types.
      /// </summary>
      TService IUpstreamContext.GetService<TService>()
      {
         if( typeof(TService) == typeof(DocumentBuilder.IHighestUsedRunId) )
            return (TService)(object)this;

         return default(TService)!;
      }

      /// <summary>
      /// Takes the maximum of every run id across root blocks, list item ids and nested table
      /// cells. The accumulator starts at 0, so an empty document returns 0 and the result is never
      /// null or below 0. Example: runs 2, 7 and 4 give 7.
      /// </summary>
      int? DocumentBuilder.IHighestUsedRunId.GetHighestId()
      {
         var runId = 0;
         foreach( var element in RootBlockElements )
         {
            element.VisitRunIds( id => runId = Math.Max( runId, id ) );
         }

         return runId;
      }

      /// <summary>
      /// Base of the parsed runs; Id is the key used to match marks and collapsed bookmarks during
      /// Emit.
      /// </summary>
      private abstract class Run
      {
         public int Id { get; }

         public Run( int id )
         {
            Id = id;
         }

         public abstract void Emit( DocumentBuilder builder );
      }

      private class TextRun : Run
      {
         public CharacterStyle Style { get; }

         public string? Language { get; }

         public Direction? Direction { get; }

         public string Text { get; }

         public TextRun( int id,
                         CharacterStyle style,
                         string text,
                         string? lang,
                         Direction? direction )
            : base( id )
         {
            Text = text;
            Language = lang;
            Direction = direction;
            Style = style;
         }

         public override void Emit( DocumentBuilder builder )
         {
            builder.EmitTextRun( Style, Id, Text, Language, Direction );
         }
      }

      /// <summary>
      /// Holds either inline bytes or a url. The parse step sets ImageData exactly when url is
      /// empty, and Uri otherwise.
      /// </summary>
      private class ImageRun : Run
      {
         public Twip Width { get; }

         public Twip Height { get; }

         public ImageType ImageType { get; }

         public byte[]? ImageData { get; }

         public Uri? Url { get; }

         public IImageLoader ImageLoader { get; }

         public ImageRun( int id,
                          Twip width,
                          Twip height,
                          ImageType imageType,
                          byte[]? imageData,
                          Uri? url,
                          IImageLoader imageLoader )
            : base( id )
         {
            Width = width;
            Height = height;
            ImageType = imageType;
            ImageData = imageData;
            Url = url;
            ImageLoader = imageLoader;
         }

         public override void Emit( DocumentBuilder builder )
         {
            // With no url, the inline bytes are wrapped in a factory that creates a fresh
            // MemoryStream on each call. Otherwise loading is left to ImageData.FromImageLoader
            // with this source's loader.
            if( Url == null )
            {
               builder.EmitImage( Width, Height, ImageType, DocumentModel.ImageData.FromStream( () => new MemoryStream( ImageData! ) ), Id );
            }
            else
               builder.EmitImage( Width, Height, ImageType, DocumentModel.ImageData.FromImageLoader( ImageLoader, Url ), Id );
         }
      }

      private class NextParagraphRun : Run
      {
         public CharacterStyle Style { get; }

         public string? Language { get; }

         public Direction? Direction { get; }

         public NextParagraphRun( int id,
                                  CharacterStyle style,
                                  string? lang,
                                  Direction? direction )
            : base( id )
         {
            Language = lang;
            Direction = direction;
            Style = style;
         }

         public override void Emit( DocumentBuilder builder )
         {
            builder.EmitNextParagraphRun( Style, Id, Language, Direction );
         }
      }

      /// <summary>
      /// A range over runs. Its start id is the key it is stored under in Marks, and it ends after
      /// the run whose id is EndRunId.
      /// </summary>
      private abstract class Mark
      {
         public int EndRunId { get; }

         public Mark( int end )
         {
            EndRunId = end;
         }

         public abstract void Start( DocumentBuilder builder );

         public abstract void End( DocumentBuilder builder );
      }

      private class Hyperlink : Mark
      {
         public string Href { get; }

         public Hyperlink( int end, string href )
            : base( end )
         {
            Href = href;
         }

         public override void Start( DocumentBuilder builder )
         {
            builder.StartHyperlink( Href );
         }

         public override void End( DocumentBuilder builder )
         {
            builder.EndHyperlink();
         }
      }

      /// <summary>
      /// Id is the bookmark's own identifier sent to the builder, separate from the run ids
      /// inherited from Mark.
      /// </summary>
      private class Bookmark : Mark
      {
         public int Id { get; }

         public Bookmark( int end, int id )
            : base( end )
         {
            Id = id;
         }

         public override void Start( DocumentBuilder builder )
         {
            builder.StartBookmarkRange( Id );
         }

         public override void End( DocumentBuilder builder )
         {
            builder.EndBookmarkRange( Id );
         }
      }

      /// <summary>
      /// A top-level or cell-level block. Emit passes run callbacks down so that marks can open and
      /// close around runs at any depth, and VisitRunIds supports GetHighestId.
      /// </summary>
      private abstract class BlockElement
      {
         public abstract void Emit( DocumentBuilder builder, Action<int> beforeRunAction, Action<int> afterRunAction );

         public abstract void VisitRunIds( Action<int> visitor );
      }

      private class Paragraph : BlockElement
      {
         public List<Run> Runs { get; }

         public ParagraphStyle Style { get; }

         public Paragraph( ParagraphStyle style )
         {
            Style = style;
            Runs = new List<Run>();
         }

         public override string ToString()
         {
            return "Paragraph #{0}".NlsNeutral();
         }

         /// <summary>
         /// Starts the paragraph through the virtual Emit overload, which ListParagraph replaces,
         /// then brackets each run with the before and after callbacks in list order.
         /// </summary>
         public override void Emit( DocumentBuilder builder, Action<int> beforeRunAction, Action<int> afterRunAction )
         {
            Emit( builder );
            foreach( var run in Runs )
            {
               beforeRunAction( run.Id );
               run.Emit( builder );
               afterRunAction( run.Id );
            }
         }

         public override void VisitRunIds( Action<int> visitor )
         {
            foreach( var run in Runs )
            {
               visitor( run.Id );
            }
         }

         /// <summary>
         /// The hook that lets a list paragraph begin with StartListParagraph instead of
         /// StartParagraph.
         /// </summary>
         protected virtual void Emit( DocumentBuilder builder )
         {
            builder.StartParagraph( Style );
         }
      }

      private class ListParagraph : Paragraph
      {
         public int ListItemId { get; }

         public ListItem ListItem { get; }

         public string? ListItemLanguage { get; }

         public CharacterStyle ListItemStyle { get; }

         public Direction? ListItemDirection { get; }

         public ListParagraph( ParagraphStyle style,
                               ListItem listItem,
                               int listItemId,
                               CharacterStyle listItemStyle,
                               string? listItemLang,
                               Direction? direction )
            : base( style )
         {
            ListItem = listItem;
            ListItemId = listItemId;
            ListItemStyle = listItemStyle;
            ListItemLanguage = listItemLang;
            ListItemDirection = direction;
         }

         protected override void Emit( DocumentBuilder builder )
         {
            builder.StartListParagraph( Style, ListItem, ListItemStyle, ListItemId, ListItemLanguage, ListItemDirection );
         }

         /// <summary>
         /// The list item id is reported first, so GetHighestId also counts marker ids and not only
         /// the ids of the runs.
         /// </summary>
         public override void VisitRunIds( Action<int> visitor )
         {
            visitor( ListItemId );
            base.VisitRunIds( visitor );
         }

         public override string ToString()
         {
            return "List Paragraph #{0}".NlsNeutral();
         }
      }

      private class Table : BlockElement
      {
         public TableStyle Style { get; }

         public IReadOnlyList<TableColumnDefinition> Columns { get; }

         public List<TableRow> Rows { get; }

         public Table( TableStyle style, IReadOnlyList<TableColumnDefinition> columns )
         {
            Style = style;
            Columns = columns;
            Rows = new List<TableRow>();
         }

         /// <summary>
         /// Rows and cells are emitted in parsed order. Cell blocks receive the same callbacks as
         /// the document root, so a mark started in one cell can end in a later cell or outside the
         /// table.
         /// </summary>
         public override void Emit( DocumentBuilder builder, Action<int> beforeRunAction, Action<int> afterRunAction )
         {
            builder.StartTable( Style, Columns );
            foreach( var row in Rows )
            {
               builder.StartTableRow();
               foreach( var cell in row.Cells )
               {
                  builder.StartTableCell( cell.Style, cell.ColumnSpan, cell.RowSpan );
                  foreach( var blockElement in cell.BlockElements )
                  {
                     blockElement.Emit( builder, beforeRunAction, afterRunAction );
                  }
               }
            }

            builder.EndTable();
         }

         /// <summary>
         /// Visits the run ids of every nested block in row and cell order, recursing through
         /// nested tables.
         /// </summary>
         public override void VisitRunIds( Action<int> visitor )
         {
            foreach( var row in Rows )
            {
               foreach( var cell in row.Cells )
               {
                  foreach( var element in cell.BlockElements )
                  {
                     element.VisitRunIds( visitor );
                  }
               }
            }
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
         /// Filled by ProcessConent while the cell is parsed, and emitted in order by Table.Emit.
         /// </summary>
         public readonly List<BlockElement> BlockElements = new();

         public TableCell( TableCellStyle style, int columnSpan, int rowSpan )
         {
            Style = style;
            ColumnSpan = columnSpan;
            RowSpan = rowSpan;
         }
      }
   }
}
