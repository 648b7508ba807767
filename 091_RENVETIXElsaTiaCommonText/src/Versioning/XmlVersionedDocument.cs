/*
 * Reads and writes an XML format that stores a document together with its version history, whose
 * root is either a single Document element or a VersionedDocument element holding Version elements
 * and the current Document. Reading loads the whole XML into an XmlDocument and turns each Version
 * element's content mappings into a DocumentVersion linked back to the one before it. The current
 * document becomes the last version by emitting it through an analytics destination, and a second
 * pass then links the list forward. Static helpers validate input against embedded schemas, test
 * which root element a file has, and extract the embedded document. The nested storage class goes
 * the other way: it copies the edited document and the original's Version elements to a writer,
 * then appends one new Version element that maps the original onto the edit.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text.Versioning;

/// <summary>Represents an XML document containing a series of versions.</summary>
public class XmlVersionedDocument : VersionedDocument {
    /// <summary>Gets the schema for an XML versioned document.</summary>
    public static XmlSchema XmlVersionedDocumentSchema { get; }

    /// <summary>
    /// The schema is read once per type, from an embedded resource of the assembly that holds
    /// XmlDocumentSource, and every validating reader built in this file adds it to its schema set.
    /// </summary>
    static XmlVersionedDocument() {
        using (var s = typeof(XmlDocumentSource).Assembly.GetManifestResourceStream(StringExtensions.NlsNeutral("RENVETIX.ElsaTia.Common.Text.Internal.XmlVersionedDocumentSchema.xsd"))) {
            using (var c = new XmlTextReader(s)) {
                // With no validation handler, XmlSchema.Read throws on a malformed schema, so a
                // broken resource surfaces as a failure of the type initializer.
                XmlVersionedDocumentSchema = XmlSchema.Read(c, null)!;
            }
        }
    }

    /// <summary>Validates an incoming XML stream against the schema for versioned ATLAS.ti documents.</summary>
    /// <param name="stream">The input XML stream.</param>
    /// <returns>Returns <see langword="true"/> if the specified input stream is valid; otherwise, <see langword="false"/>.</returns>
    public static bool ValidateDocument(Stream stream) => ValidateDocument(stream, out _);

    /// <summary>Validates an incoming XML stream against the schema for versioned ATLAS.ti documents. The method will return on the first error.</summary>
    /// <param name="stream">The input XML stream.</param>
    /// <param name="firstError">When method returns <see langword="false"/>, this argument will contain the first error message.</param>
    /// <returns>Returns <see langword="true"/> if the specified input stream is valid; otherwise, <see langword="false"/>.</returns>
    public static bool ValidateDocument(Stream stream, out string? firstError) {
        // Validation stops at the first error. The handler records only the first event of Error
        // severity and ignores warnings, and the loop checks hasError before every Read, so no
        // more nodes are pulled once it is set. Input that is not well-formed is not reported
        // through the handler: XmlReader throws XmlException instead, so this method can throw
        // rather than return false.
        Contract.RequiresNotNull(stream, nameof(stream));
        string? error = null;
        var hasError = false;
        // ProcessInlineSchema and ProcessSchemaLocation let schemas that the input itself declares
        // or references be applied as well as the embedded one.
        var readerSettings = new XmlReaderSettings {
            ConformanceLevel = ConformanceLevel.Document,
            ValidationType = ValidationType.Schema,
            ValidationFlags = XmlSchemaValidationFlags.ProcessInlineSchema | XmlSchemaValidationFlags.ProcessSchemaLocation | XmlSchemaValidationFlags.ProcessIdentityConstraints,
        };
        // Only the versioned schema is added here, unlike CreateXmlReaderSettings, which also adds
        // the plain document schema.
        readerSettings.Schemas.Add(XmlVersionedDocumentSchema);
        readerSettings.ValidationEventHandler += (_, e) => {
            if (!hasError && e.Severity == XmlSeverityType.Error) {
                hasError = true;
                error = e.Message;
            }
        };
        // Validation events fire as a side effect of Read, so driving the reader forward is all
        // the loop has to do.
        var xmlReader = XmlReader.Create(stream, readerSettings);
        while (!hasError && xmlReader.Read()) {
            // Do nothing here.
        }

        // firstError is null whenever the method returns true.
        firstError = error;

        return !hasError;
    }

    /// <summary>Creates an <see cref="XmlVersionedDocument" /> based on a stream containing XML.</summary>
    /// <param name="stream">The stream containing the XML-based document.</param>
    /// <param name="validateSchema">If set to <see langword="true" />, the XML document will be validated against its schema.</param>
    /// <returns>An <see cref="XmlVersionedDocument" /> instance.</returns>
    public static XmlVersionedDocument FromXml(Stream stream, bool validateSchema = true) {
        // With validateSchema set, schema errors are thrown as ArgumentException naming "stream"
        // from inside the reader, at whatever point the reader is consumed while the versions are
        // built, not at this call.
        Contract.RequiresNotNull(stream, nameof(stream));
        return new XmlVersionedDocument(
            XmlReader.Create(stream, CreateXmlReaderSettings(validateSchema, nameof(stream))));
    }

    /// <summary>Creates an <see cref="XmlVersionedDocument" /> based on XML.</summary>
    /// <param name="xml">The XML document as a <see langword="string"/>.</param>
    /// <param name="validateSchema">If set to <see langword="true" />, the XML document will be validated against its schema.</param>
    /// <returns>An <see cref="XmlVersionedDocument" /> instance.</returns>
    public static XmlVersionedDocument FromXml(string xml, bool validateSchema = true) {
        Contract.RequiresNotNull(xml, nameof(xml));
        var stringReader = new StringReader(xml);
        // Only the first character is checked and at most one is dropped; a string that starts
        // with anything else goes to the reader unchanged.
        var p = stringReader.Peek();
        if (p == 0xFEFF || p == 0xFFFE) {
            // Detect and swallow Byte Order Marks in stream for UTF16 strings.
            stringReader.Read();
        }

        return new XmlVersionedDocument(
            XmlReader.Create(
                stringReader,
                CreateXmlReaderSettings(validateSchema, nameof(xml))));
    }

    /// <summary>
    /// Both overloads build a reader with the same settings as FromXml and hand it to the private
    /// helper, which returns a reader limited to the embedded Document element.
    /// </summary>
    internal static XmlReader CreateDocumentXmlReaderFromVersionedDocumentXml(Stream xml, bool validateSchema) {
        Contract.RequiresNotNull(xml, nameof(xml));
        return CreateDocumentXmlReaderFromVersionedDocumentXml(XmlReader.Create(xml, CreateXmlReaderSettings(validateSchema, nameof(xml))));
    }

    internal static XmlReader CreateDocumentXmlReaderFromVersionedDocumentXml(StringReader xml, bool validateSchema) {
        Contract.RequiresNotNull(xml, nameof(xml));
        return CreateDocumentXmlReaderFromVersionedDocumentXml(XmlReader.Create(xml, CreateXmlReaderSettings(validateSchema, nameof(xml))));
    }

    private static XmlReader CreateDocumentXmlReaderFromVersionedDocumentXml(XmlReader reader) {
        // ReadToFollowing also matches the root itself, so a plain document is positioned on its
        // root and a versioned one on its first Document element in document order. The subtree
        // reader stops at that element's end tag.
        reader.ReadToFollowing(XmlDocumentConstants.DocumentElement, XmlDocumentConstants.XmlSchemaUri);
        return reader.ReadSubtree();
    }

    /// <summary>
    /// Both schemas are added whatever validateSchema is, but with validation off ValidationType
    /// keeps its default and they are not applied. With validation on, the first event of Error
    /// severity throws ArgumentException carrying parameterName, so callers see the name of the
    /// public parameter; warnings pass silently.
    /// </summary>
    private static XmlReaderSettings CreateXmlReaderSettings(bool validateSchema, string parameterName) {
        var readerSettings = new XmlReaderSettings {
            ConformanceLevel = ConformanceLevel.Document,
        };
        readerSettings.Schemas.Add(XmlDocumentSource.XmlDocumentSchema);
        readerSettings.Schemas.Add(XmlVersionedDocumentSchema);

        if (validateSchema) {
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.ValidationFlags =
                XmlSchemaValidationFlags.ProcessInlineSchema |
                XmlSchemaValidationFlags.ProcessSchemaLocation |
                XmlSchemaValidationFlags.ProcessIdentityConstraints;
            readerSettings.ValidationEventHandler += (_, e) => {
                if (e.Severity == XmlSeverityType.Error) {
                    throw new ArgumentException(e.Message, parameterName, e.Exception);
                }
            };
        }

        return readerSettings;
    }

    /// <summary>
    /// Only the first element is inspected, and the finally block puts Position back whether the
    /// check returns or throws, so the caller can parse the same stream again afterwards.
    /// CloseInput set to false means closing that reader would leave the stream open.
    /// </summary>
    internal static bool IsVersionedDocument(Stream stream) {
        Contract.RequiresNotNull(stream, nameof(stream));
        // Position cannot be restored on a stream that cannot seek, so such streams are rejected
        // at once with ArgumentException.
        if (!stream.CanSeek) {
            throw new ArgumentException(StringExtensions.NlsNeutral("Stream must be seekable."), nameof(stream));
        }

        var position = stream.Position;
        try {
            return IsVersionedDocument(XmlReader.Create(stream,
                new XmlReaderSettings {
                    CloseInput = false,
                    ConformanceLevel = ConformanceLevel.Document,
                }));
        }
        finally {
            stream.Position = position;
        }
    }

    /// <summary>
    /// Same root test on a string, with the same single-character mark removal as FromXml(string);
    /// nothing needs restoring because the reader works on its own StringReader.
    /// </summary>
    internal static bool IsVersionedDocument(string xml) {
        Contract.RequiresNotNull(xml, nameof(xml));
        var stringReader = new StringReader(xml);
        var p = stringReader.Peek();
        if (p == 0xFEFF || p == 0xFFFE) {
            // Detect and swallow Byte Order Marks in stream for UTF16 strings.
            stringReader.Read();
        }

        return IsVersionedDocument(XmlReader.Create(stringReader,
            new XmlReaderSettings {
                CloseInput = false,
                ConformanceLevel = ConformanceLevel.Document,
            }));
    }

    /// <summary>
    /// Reads up to the first element node and decides on that node alone; declarations, comments
    /// and whitespace before it are skipped. For example, a root Document in the format's namespace
    /// gives false, a root VersionedDocument in another namespace gives false, and input with no
    /// element at all reaches the end and returns false.
    /// </summary>
    private static bool IsVersionedDocument(XmlReader reader) {
        while (reader.Read()) {
            if (reader.NodeType == XmlNodeType.Element) {
                return reader.NamespaceURI == XmlDocumentConstants.XmlSchemaUri &&
                        reader.LocalName == XmlDocumentConstants.VersionedDocumentElement;
            }
        }

        return false;
    }

    /// <summary>Initializes a new instance of the <see cref="XmlVersionedDocument"/> class.</summary>
    /// <param name="xmlReader">The <see cref="XmlReader"/> containing an XML representation of an <see cref="XmlVersionedDocument"/>.</param>
    public XmlVersionedDocument(XmlReader xmlReader) : base(document => GetDocumentVersions(document, xmlReader)) { }

    /// <summary>
    /// Called through the callback that the constructor passes to the base class, with the base's
    /// own instance as document, so every DocumentVersion is tied to the object being built. A root
    /// in another namespace, or with an unknown name, throws ArgumentException.
    /// </summary>
    private static IReadOnlyList<DocumentVersion> GetDocumentVersions(VersionedDocument document, XmlReader xmlReader) {
        Contract.RequiresNotNull(xmlReader, nameof(xmlReader));
        var xd = new XmlDocument();
        xd.Load(xmlReader);
        // The manager shares the reader's name table, binds prefix "a" to the format's namespace
        // and is passed to every query below.
        var ns = new XmlNamespaceManager(xmlReader.NameTable);
        ns.AddNamespace("a", XmlDocumentConstants.XmlSchemaUri);
        var result = new List<DocumentVersion>();
        if (xd.DocumentElement!.NamespaceURI != XmlDocumentConstants.XmlSchemaUri) {
            throw new ArgumentException();
        }

        if (xd.DocumentElement.LocalName == XmlDocumentConstants.DocumentElement) {
            // With one version, run a regular document pass through the emitter, and create a new version.
            var source = new XmlDocumentSource(xd.DocumentElement, NullImageLoader.NoImages);
            var analytics = new AnalyticsDestination();
            source.Emit(new DocumentBuilder(analytics, "Untitled"));
            var analyticsDocument = analytics.Document;
            var version0 = new DocumentVersion(document, analyticsDocument.VersionId, null,
                GetMetaInformation(ns, xd.DocumentElement), analyticsDocument.CodeUnitLength,
                analyticsDocument.CodeUnitIndexContentRunInfos, analyticsDocument.RunToCodeUnitIndexMappings);
            // Bookmarks come from the analytics result through IDocumentWithBookmarks; the cast
            // throws InvalidCastException if that document does not implement it.
            version0.SetBookmarkRanges(((IDocumentWithBookmarks)analytics.Document).BookmarkRanges);
            result.Add(version0);
        } else if (xd.DocumentElement.LocalName == XmlDocumentConstants.VersionedDocumentElement) {
            // prev holds the version built in the previous iteration, so each new DocumentVersion
            // links back to its predecessor; the first Version element gets null.
            DocumentVersion? prev = null;
            foreach (XmlElement xmlVersion in xd.SelectElements(ns, "/{0}/{1}", XmlDocumentConstants.VersionedDocumentElement, XmlDocumentConstants.VersionElement)) {
                // XmlConvert.ToGuid throws FormatException when the Id attribute is not a valid
                // GUID, and the integer reads below do the same for bad numbers.
                var id = XmlConvert.ToGuid(xmlVersion.GetAttribute(XmlDocumentConstants.IdAttribute));
                var contentMapping = new List<ContentMapping>();
                // Each child of the Content element becomes one ContentMapping, in document order.
                // The outer element says where the change sits in the original and its first child
                // element says where it sits in the edited document. Six outer names are accepted;
                // any other outer name, or an unexpected child name in the nested switches, throws
                // NotImplementedException. These cases mirror what EmitMappingInformation writes.
                foreach (XmlElement xmlContent in xmlVersion.SelectElements(ns, "{0}/*", XmlDocumentConstants.ContentElement)) {
                    switch (xmlContent.LocalName) {
                        // Matching text: Length units starting at Offset in original run
                        // OriginalId correspond to the stretch starting at the child's Offset in
                        // edited run EditedId. For example, original run 4, offset 10, length 5
                        // with a child of edited id 7, offset 0 maps original 4[10..15) onto
                        // edited 7[0..5).
                        case XmlDocumentConstants.TextElement: {
                            var originalRunId = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OriginalIdAttribute));
                            var originalRunOffset = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                            var textLength = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.LengthAttribute));
                            // FirstChildElement picks the child by position, not by name, so the
                            // child's element name is not checked in this case.
                            var editedRunElement = xmlContent.FirstChildElement();
                            var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                            var editedRunOffset = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                            contentMapping.Add(ContentMapping.MapMatchingTextContent(originalRunId, originalRunOffset, editedRunId, editedRunOffset, textLength));
                        }
                        break;

                        // Matching atomic run: a whole original run of the given length maps onto
                        // an edited run; only ids and a length are read, with no offsets.
                        case XmlDocumentConstants.RunElement: {
                            var originalRunId = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OriginalIdAttribute));
                            var runLength = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.LengthAttribute));
                            var editedRunId = XmlConvert.ToInt32(xmlContent.FirstChildElement().GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                            contentMapping.Add(ContentMapping.MapMatchingAtomicRun(originalRunId, editedRunId, runLength));
                        }
                        break;

                        // Deleted text: the original stretch has no counterpart, and the child
                        // only says where the gap falls in the edited document, either at an
                        // offset in an edited text run or at the start or end of an edited run.
                        case XmlDocumentConstants.DeletedTextElement: {
                            var originalRunId = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OriginalIdAttribute));
                            var originalOffset = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                            var textLength = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.LengthAttribute));
                            var editedRunElement = xmlContent.FirstChildElement();
                            switch (editedRunElement.LocalName) {
                                case XmlDocumentConstants.AtTextPositionElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var editedOffset = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                                    contentMapping.Add(ContentMapping.MapDeletedTextContent(originalRunId, originalOffset, textLength, editedRunId, editedOffset));
                                }
                                break;

                                case XmlDocumentConstants.AtRunPositionElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    // Any Position value other than AtStartValue, including a
                                    // missing attribute, is read as AtEnd.
                                    var editedPosition = editedRunElement.GetAttribute(XmlDocumentConstants.PositionAttribute) == XmlDocumentConstants.AtStartValue ?
                                        RelativePosition.AtStart :
                                        RelativePosition.AtEnd;
                                    contentMapping.Add(ContentMapping.MapDeletedTextContent(originalRunId, originalOffset, textLength, editedRunId, editedPosition));
                                }
                                break;

                                default:
                                    throw new NotImplementedException();
                            }
                        }
                        break;

                        // Deleted atomic run: like deleted text, but the whole original run is
                        // removed, so only its length is read, with the same two kinds of
                        // insertion point.
                        case XmlDocumentConstants.DeletedRunElement: {
                            var originalRunId = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OriginalIdAttribute));
                            var runLength = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.LengthAttribute));
                            var editedRunElement = xmlContent.FirstChildElement();
                            switch (editedRunElement.LocalName) {
                                case XmlDocumentConstants.AtTextPositionElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var editedOffset = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                                    contentMapping.Add(ContentMapping.MapDeletedAtomicRun(originalRunId, runLength, editedRunId, editedOffset));
                                }
                                break;

                                case XmlDocumentConstants.AtRunPositionElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var position = editedRunElement.GetAttribute(XmlDocumentConstants.PositionAttribute) == XmlDocumentConstants.AtStartValue ?
                                        RelativePosition.AtStart :
                                        RelativePosition.AtEnd;
                                    contentMapping.Add(ContentMapping.MapDeletedAtomicRun(originalRunId, runLength, editedRunId, position));
                                }
                                break;

                                default:
                                    throw new NotImplementedException();
                            }
                        }
                        break;

                        // Added content anchored at an offset inside an original text run; the
                        // child is either inserted text (edited id, offset, length) or an inserted
                        // run (edited id, length).
                        case XmlDocumentConstants.AtTextPositionElement: {
                            var originalRunId = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OriginalIdAttribute));
                            var originalOffset = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                            var editedRunElement = xmlContent.FirstChildElement();
                            switch (editedRunElement.LocalName) {
                                case XmlDocumentConstants.InsertedTextElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var editedRunOffset = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                                    var textLength = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.LengthAttribute));
                                    contentMapping.Add(ContentMapping.MapAddedTextContent(originalRunId, originalOffset, editedRunId, editedRunOffset, textLength));
                                }
                                break;

                                case XmlDocumentConstants.InsertedRunElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var runLength = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.LengthAttribute));
                                    contentMapping.Add(ContentMapping.MapAddedAtomicRun(originalRunId, originalOffset, editedRunId, runLength));
                                }
                                break;

                                default:
                                    throw new NotImplementedException();
                            }
                        }
                        break;

                        // Added content anchored at the start or end of an original run instead of
                        // at a text offset; the Position attribute is read by the same rule as for
                        // deletions.
                        case XmlDocumentConstants.AtRunPositionElement: {
                            var originalRunId = XmlConvert.ToInt32(xmlContent.GetAttribute(XmlDocumentConstants.OriginalIdAttribute));
                            var originalPosition = xmlContent.GetAttribute(XmlDocumentConstants.PositionAttribute) == XmlDocumentConstants.AtStartValue ?
                                RelativePosition.AtStart :
                                RelativePosition.AtEnd;
                            var editedRunElement = xmlContent.FirstChildElement();
                            switch (editedRunElement.LocalName) {
                                case XmlDocumentConstants.InsertedTextElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var editedRunOffset = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.OffsetAttribute));
                                    var textLength = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.LengthAttribute));
                                    contentMapping.Add(ContentMapping.MapAddedTextContent(originalRunId, originalPosition, editedRunId, editedRunOffset, textLength));
                                }
                                break;

                                case XmlDocumentConstants.InsertedRunElement: {
                                    var editedRunId = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.EditedIdAttribute));
                                    var runLength = XmlConvert.ToInt32(editedRunElement.GetAttribute(XmlDocumentConstants.LengthAttribute));
                                    contentMapping.Add(ContentMapping.MapAddedAtomicRun(originalRunId, originalPosition, editedRunId, runLength));
                                }
                                break;

                                default:
                                    throw new NotImplementedException();
                            }
                        }
                        break;

                        default:
                            throw new NotImplementedException();
                    }
                }

                // Bookmarks are read only after the version exists, because their run ids are
                // turned into offsets through that version's own mappings.
                var version = new DocumentVersion(document, id, prev, GetMetaInformation(ns, xmlVersion), contentMapping);
                ReadAndSetBookmarks(version, xmlVersion, ns);
                result.Add(version);
                prev = version;
            }

            // The current document under the versioned root becomes the last version, linked back
            // to the entry for the final Version element, or to null if the file has no Version
            // elements.
            var xmlDoc = xd.DocumentElement.SelectSingleElement(ns, "/{0}/{1}", XmlDocumentConstants.VersionedDocumentElement, XmlDocumentConstants.DocumentElement);
            var source = new XmlDocumentSource(xmlDoc, NullImageLoader.NoImages);
            var analytics = new AnalyticsDestination();
            source.Emit(new DocumentBuilder(analytics, "Untitled"));
            var analyticsDocument = analytics.Document;
            var lastVersion = new DocumentVersion(document, analyticsDocument.VersionId, prev,
                GetMetaInformation(ns, xmlDoc), analyticsDocument.CodeUnitLength,
                analyticsDocument.CodeUnitIndexContentRunInfos, analyticsDocument.RunToCodeUnitIndexMappings);
            lastVersion.SetBookmarkRanges(((IDocumentWithBookmarks)analytics.Document).BookmarkRanges);
            result.Add(lastVersion);
        } else {
            throw new ArgumentException();
        }

        // Forward links are set in a second pass from the end. With three versions, i starts at 1
        // and links 1 to 2, then 0 to 1; with one version the loop does not run.
        for (var i = result.Count - 2; i >= 0; i--) {
            result[i].SetNextVersion(result[i + 1]);
        }

        return result;
    }

    /// <summary>
    /// Collects the Meta/Info children of the given element as name and value pairs in document
    /// order. Duplicate names are kept, and an element without Meta yields an empty list.
    /// </summary>
    private static IReadOnlyList<KeyValuePair<string, string>> GetMetaInformation(XmlNamespaceManager ns, XmlElement parentNode) {
        var result = new List<KeyValuePair<string, string>>();
        foreach (XmlElement meta in parentNode.SelectElements(ns, "{0}/{1}", XmlDocumentConstants.MetaElement, XmlDocumentConstants.InfoElement)) {
            var name = meta.GetAttribute(XmlDocumentConstants.NameAttribute);
            result.Add(new KeyValuePair<string, string>(name, meta.InnerText));
        }

        return result;
    }

    /// <summary>
    /// Turns each BookmarkRange element into an offset and length within documentVersion. With a
    /// Start attribute, the range runs from the start of run Start to the end of run End, so both
    /// runs are fully included. Without Start, the bookmark has length zero and sits at the start
    /// of run End. Ranges are sorted by BookmarkId before being stored, so their stored order does
    /// not depend on their order in the file.
    /// </summary>
    private static void ReadAndSetBookmarks(DocumentVersion documentVersion, XmlElement version, XmlNamespaceManager ns) {
        var ranges = new List<BookmarkRange>();
        foreach (XmlElement elem in version.SelectElements(ns, "{0}/{1}", XmlDocumentConstants.BookmarkRangesElement, XmlDocumentConstants.BookmarkRangeElement)) {
            var bookmarkId = elem.ToId(XmlDocumentConstants.IdAttribute);
            if (elem.HasAttribute(XmlDocumentConstants.StartAttribute)) {
                var start = elem.ToId(XmlDocumentConstants.StartAttribute);
                var end = elem.ToId(XmlDocumentConstants.EndAttribute);
                var textRange = new TextRange(new TextPosition(start, RelativePosition.AtStart), new TextPosition(end, RelativePosition.AtEnd));
                var range = documentVersion.CodeUnitRangeForTextRange(textRange);
                ranges.Add(new BookmarkRange(bookmarkId, range.Start, range.Length));
            } else {
                var end = elem.ToId(XmlDocumentConstants.EndAttribute);
                var offset = documentVersion.CodeUnitIndexForTextPosition(new TextPosition(end, RelativePosition.AtStart));
                ranges.Add(new BookmarkRange(bookmarkId, offset, 0));
            }
        }

        documentVersion.SetBookmarkRanges(ranges.OrderBy(br => br.BookmarkId).ToArray());
    }

    /// <summary>Encapsulates the storage of a versioned document.</summary>
    internal class VersionedDocumentStorage : VersionedDocument.VersionedDocumentStorage {
        /// <summary>
        /// The storage builds a new versioned file from an edited document and an original file.
        /// Its fields hold forward-only readers over both inputs, the ids of the original's
        /// versions and the output writer; because the readers only move forward,
        /// FinalizeVersionWorker can copy their content a single time.
        /// </summary>
        private readonly XmlReader EditedDocumentReader;
        private readonly XmlReader OriginalDocumentReader;
        private readonly IReadOnlyList<Guid> OriginalVersions;
        private XmlWriter Writer;

        /// <summary>
        /// The edited stream is parsed once and the original twice, as a document and as a
        /// versioned document for its version ids. After each pass Position is put back, so the
        /// readers created at the end start where the caller left the streams. Restoring Position
        /// needs streams that can seek; a stream that cannot seek fails at the first restore.
        /// </summary>
        internal static EditingServices.IVersionedDocumentStorage CreateVersionedDocumentStorage(Stream editedDocument, Stream originalDocument, XmlWriter writer, bool validateSchema) {
            Contract.RequiresNotNull(editedDocument, nameof(editedDocument));
            Contract.RequiresNotNull(originalDocument, nameof(originalDocument));
            Contract.RequiresNotNull(writer, nameof(writer));

            Document editedAnalyticsDocument;
            long position = editedDocument.Position;
            try {
                var editVersionDestination = new AnalyticsDestination();
                XmlDocumentSource.FromXml(editedDocument, NullImageLoader.NoImages, validateSchema).Emit(
                    new DocumentBuilder(editVersionDestination, "Untitled"));
                editedAnalyticsDocument = editVersionDestination.Document;
            }
            finally {
                editedDocument.Position = position;
            }

            Document originalAnalyticsDocument;
            position = originalDocument.Position;
            try {
                var originalVersionDestination = new AnalyticsDestination();
                XmlDocumentSource.FromXml(originalDocument, NullImageLoader.NoImages, validateSchema).Emit(
                    new DocumentBuilder(originalVersionDestination, "Untitled"));
                originalAnalyticsDocument = originalVersionDestination.Document;
            }
            finally {
                originalDocument.Position = position;
            }

            Guid[] originalVersions;
            position = originalDocument.Position;
            try {
                // FromXml is called with its default, so version ids are read with schema
                // validation on, whatever validateSchema says.
                originalVersions = XmlVersionedDocument.FromXml(originalDocument)
                    .DocumentVersions
                    .Select(ver => ver.Id)
                    .ToArray();
            }
            finally {
                originalDocument.Position = position;
            }

            // The edited document gets XmlDocumentSource's reader settings and the original gets
            // this class's settings, which include the versioned schema.
            var editedVersionReader = XmlReader.Create(editedDocument, XmlDocumentSource.CreateXmlReaderSettings(validateSchema, nameof(editedDocument)));
            var originalVersionReader = XmlReader.Create(originalDocument, XmlVersionedDocument.CreateXmlReaderSettings(validateSchema, nameof(originalDocument)));
            return new VersionedDocumentStorage(editedAnalyticsDocument, originalAnalyticsDocument, editedVersionReader, originalVersionReader, originalVersions, writer);
        }

        /// <summary>
        /// Does the same work as the stream overload; each pass wraps the string in a fresh reader,
        /// so no position needs restoring. The mark removal here covers the two readers kept for
        /// copying, and FromXml(string) on this class does its own.
        /// </summary>
        internal static EditingServices.IVersionedDocumentStorage CreateVersionedDocumentStorage(string editedDocument, string originalDocument, XmlWriter writer, bool validateSchema) {
            Contract.RequiresNotNull(editedDocument, nameof(editedDocument));
            Contract.RequiresNotNull(originalDocument, nameof(originalDocument));
            Contract.RequiresNotNull(writer, nameof(writer));

            var editVersionDestination = new AnalyticsDestination();
            XmlDocumentSource.FromXml(editedDocument, NullImageLoader.NoImages, validateSchema).Emit(
                new DocumentBuilder(editVersionDestination, "Untitled"));
            Document editedAnalyticsDocument = editVersionDestination.Document;

            var originalVersionDestination = new AnalyticsDestination();
            XmlDocumentSource.FromXml(originalDocument, NullImageLoader.NoImages, validateSchema).Emit(
                new DocumentBuilder(originalVersionDestination, "Untitled"));
            Document originalAnalyticsDocument = originalVersionDestination.Document;

            var stringReader = new StringReader(editedDocument);
            var p = stringReader.Peek();
            if (p == 0xFEFF || p == 0xFFFE) {
                // Detect and swallow Byte Order Marks in stream for UTF16 strings.
                stringReader.Read();
            }

            var editedVersionReader = XmlReader.Create(stringReader,
                XmlDocumentSource.CreateXmlReaderSettings(validateSchema, nameof(editedDocument)));

            stringReader = new StringReader(originalDocument);
            p = stringReader.Peek();
            if (p == 0xFEFF || p == 0xFFFE) {
                // Detect and swallow Byte Order Marks in stream for UTF16 strings.
                stringReader.Read();
            }

            var originalVersionReader = XmlReader.Create(stringReader,
                XmlVersionedDocument.CreateXmlReaderSettings(validateSchema, nameof(originalDocument)));

            // As in the stream overload, version ids are read with validation on, whatever
            // validateSchema says.
            var originalVersions = XmlVersionedDocument.FromXml(originalDocument)
                .DocumentVersions
                .Select(ver => ver.Id)
                .ToArray();

            return new VersionedDocumentStorage(editedAnalyticsDocument, originalAnalyticsDocument,
                editedVersionReader, originalVersionReader, originalVersions, writer);
        }

        /// <summary>Initializes a new instance of the <see cref="VersionedDocumentStorage"/> class.</summary>
        public VersionedDocumentStorage(Document editedDocument, Document originalDocument, XmlReader editedDocumentReader, XmlReader originalDocumentReader, IReadOnlyList<Guid> originalVersions, XmlWriter writer) : base(editedDocument, originalDocument, editedDocument.VersionId, originalDocument.VersionId) {
            // The base class receives both analytics documents and their VersionIds. The readers
            // and writer are only stored here and are left untouched until FinalizeVersionWorker.
            EditedDocumentReader = editedDocumentReader;
            OriginalDocumentReader = originalDocumentReader;
            OriginalVersions = originalVersions;
            Writer = writer;
        }

        /// <summary>Performs the final steps in creating and storing a version.</summary>
        protected override void FinalizeVersionWorker() {
            // The output order is fixed: the edited Document first, then every Version element
            // copied from the original, then the new Version element, all under one
            // VersionedDocument root. GetDocumentVersions reads Version elements in document order
            // and the Document last, so appending the new Version after the copied ones makes it
            // the direct predecessor of the edited document.
            Writer.WriteStartDocument();
            Writer.WriteStartElement(XmlDocumentConstants.VersionedDocumentElement,
                XmlDocumentConstants.XmlSchemaUri);
            CopyEditedDocument();
            (XmlElement originalMeta, XmlElement originalBookmarks) = CopyOriginalVersions();
            // Only the first item of each ContentMappings tuple is written.
            AppendVersionInformation(originalMeta, originalBookmarks, ContentMappings.Select(tuple => tuple.Item1));
            Writer.WriteEndElement();
            Writer.WriteEndDocument();
        }

        /// <summary>
        /// If the edited input has no Document element in the namespace, nothing is copied.
        /// WriteNode copies the current node with all its content and moves the reader past it, and
        /// the true flag also writes default attributes supplied by the reader.
        /// </summary>
        private void CopyEditedDocument() {
            if (!EditedDocumentReader.ReadToFollowing(XmlDocumentConstants.DocumentElement,
                XmlDocumentConstants.XmlSchemaUri)) {
                return;
            }

            XmlReader subTree = EditedDocumentReader.ReadSubtree();
            while (subTree.Read()) {
                Writer.WriteNode(subTree, true);
            }
        }

        /// <summary>
        /// Reads, in this order, the original's first Meta subtree and first BookmarkRanges subtree
        /// into standalone XmlDocuments, then copies each Version element that follows to the
        /// writer. The two root elements are returned so that AppendVersionInformation can place
        /// them inside the new version.
        /// </summary>
        private (XmlElement originalMeta, XmlElement originalBookmarks) CopyOriginalVersions() {
            var xmlDocMeta = new XmlDocument();
            OriginalDocumentReader.ReadToFollowing(XmlDocumentConstants.MetaElement, XmlDocumentConstants.XmlSchemaUri);
            xmlDocMeta.Load(OriginalDocumentReader.ReadSubtree());

            var xmlDocBookmarks = new XmlDocument();
            OriginalDocumentReader.ReadToFollowing(XmlDocumentConstants.BookmarkRangesElement,
                XmlDocumentConstants.XmlSchemaUri);
            xmlDocBookmarks.Load(OriginalDocumentReader.ReadSubtree());

            while (OriginalDocumentReader.IsStartElement(XmlDocumentConstants.VersionElement, XmlDocumentConstants.XmlSchemaUri)
                || OriginalDocumentReader.ReadToFollowing(XmlDocumentConstants.VersionElement, XmlDocumentConstants.XmlSchemaUri)) {
                XmlReader subTree = OriginalDocumentReader.ReadSubtree();
                while (subTree.Read()) {
                    Writer.WriteNode(subTree, true);
                }

                // Skip moves the reader off the end tag of the version element whose subtree was
                // just copied. A version that follows at once is then the current node, which the
                // loop takes before ReadToFollowing could step past it.
                OriginalDocumentReader.Skip();
            }

            return (xmlDocMeta.DocumentElement!, xmlDocBookmarks.DocumentElement!);
        }

        /// <summary>
        /// The new Version element takes PreviousVersionId from the base class as its id and
        /// carries the meta and bookmarks taken from the original. It ends with a Content element
        /// holding one child per mapping, which is the layout GetDocumentVersions parses back.
        /// </summary>
        private void AppendVersionInformation(XmlElement meta, XmlElement bookmarks, IEnumerable<ContentMapping> contentMapping) {
            Writer.WriteStartElement(XmlDocumentConstants.VersionElement, XmlDocumentConstants.XmlSchemaUri);
            Writer.WriteAttribute(XmlDocumentConstants.IdAttribute, XmlConvert.ToString(PreviousVersionId));
            // ReSharper disable once AssignNullToNotNullAttribute
            meta.WriteTo(Writer);
            // ReSharper disable once AssignNullToNotNullAttribute
            bookmarks.WriteTo(Writer);
            Writer.WriteStartElement(XmlDocumentConstants.ContentElement);
            foreach (var mapping in contentMapping) {
                EmitMappingInformation(mapping);
            }

            Writer.WriteEndElement();
        }

        /// <summary>
        /// Three shapes are tested in this order: deleted, then added, then matching. Each writes
        /// an outer element for the original side and a child for the edited side, the same pairs
        /// GetDocumentVersions accepts. For example, a deleted-text mapping of length 3 at offset 8
        /// of original run 2 becomes DeletedText with OriginalId 2, Offset 8 and Length 3, plus an
        /// insertion-point child.
        /// </summary>
        private void EmitMappingInformation(ContentMapping mapping) {
            if (mapping.IsDeleted) {
                if (mapping.IsDeletedTextContent) {
                    Writer.WriteStartElement(XmlDocumentConstants.DeletedTextElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.OriginalIdAttribute, XmlConvert.ToString(mapping.OriginalRunId));
                    Writer.WriteAttribute(XmlDocumentConstants.OffsetAttribute, XmlConvert.ToString(mapping.OriginalTextOffset));
                    Writer.WriteAttribute(XmlDocumentConstants.LengthAttribute, XmlConvert.ToString(mapping.TextLength));
                    EmitDeletedInsertionPoint(mapping);
                    Writer.WriteEndElement();
                } else {
                    Writer.WriteStartElement(XmlDocumentConstants.DeletedRunElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.OriginalIdAttribute, XmlConvert.ToString(mapping.OriginalRunId));
                    Writer.WriteAttribute(XmlDocumentConstants.LengthAttribute, XmlConvert.ToString(mapping.AtomicRunLength));
                    EmitDeletedInsertionPoint(mapping);
                    Writer.WriteEndElement();
                }
            } else if (mapping.IsAdded) {
                if (mapping.IsOriginalTextContent) {
                    Writer.WriteStartElement(XmlDocumentConstants.AtTextPositionElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.OriginalIdAttribute, XmlConvert.ToString(mapping.OriginalRunId));
                    Writer.WriteAttribute(XmlDocumentConstants.OffsetAttribute, XmlConvert.ToString(mapping.OriginalTextOffset));
                    EmitAddedConent(mapping);
                    Writer.WriteEndElement();
                } else {
                    Writer.WriteStartElement(XmlDocumentConstants.AtRunPositionElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.OriginalIdAttribute, XmlConvert.ToString(mapping.OriginalRunId));
                    // Only AtStart writes AtStartValue and every other relative position writes
                    // AtEndValue, matching the reader, which turns anything but AtStartValue into
                    // AtEnd.
                    Writer.WriteAttribute(XmlDocumentConstants.PositionAttribute, mapping.OriginalRelativePosition == RelativePosition.AtStart ? XmlDocumentConstants.AtStartValue : XmlDocumentConstants.AtEndValue);
                    EmitAddedConent(mapping);
                    Writer.WriteEndElement();
                }
            } else {
                if (mapping.IsMatchingTextContent) {
                    Writer.WriteStartElement(XmlDocumentConstants.TextElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.OriginalIdAttribute, XmlConvert.ToString(mapping.OriginalRunId));
                    Writer.WriteAttribute(XmlDocumentConstants.OffsetAttribute, XmlConvert.ToString(mapping.OriginalTextOffset));
                    Writer.WriteAttribute(XmlDocumentConstants.LengthAttribute, XmlConvert.ToString(mapping.TextLength));
                    // GetDocumentVersions takes this child by position rather than by name, so on
                    // the way back only its attributes matter.
                    Writer.WriteStartElement(XmlDocumentConstants.MatchesTextElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.EditedIdAttribute, XmlConvert.ToString(mapping.EditedRunId));
                    Writer.WriteAttribute(XmlDocumentConstants.OffsetAttribute, XmlConvert.ToString(mapping.EditedTextOffset));
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                } else {
                    Writer.WriteStartElement(XmlDocumentConstants.RunElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.OriginalIdAttribute, XmlConvert.ToString(mapping.OriginalRunId));
                    Writer.WriteAttribute(XmlDocumentConstants.LengthAttribute, XmlConvert.ToString(mapping.AtomicRunLength));
                    Writer.WriteStartElement(XmlDocumentConstants.MatchesRunElement, XmlDocumentConstants.XmlSchemaUri);
                    Writer.WriteAttribute(XmlDocumentConstants.EditedIdAttribute, XmlConvert.ToString(mapping.EditedRunId));
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes the edited-side child for added content: inserted text with edited run, offset
        /// and length, or an inserted atomic run with edited run and length; GetDocumentVersions
        /// reads exactly these attributes.
        /// </summary>
        private void EmitAddedConent(ContentMapping mapping) {
            if (mapping.IsAddedTextContent) {
                Writer.WriteStartElement(XmlDocumentConstants.InsertedTextElement, XmlDocumentConstants.XmlSchemaUri);
                Writer.WriteAttribute(XmlDocumentConstants.EditedIdAttribute, XmlConvert.ToString(mapping.EditedRunId));
                Writer.WriteAttribute(XmlDocumentConstants.OffsetAttribute, XmlConvert.ToString(mapping.EditedTextOffset));
                Writer.WriteAttribute(XmlDocumentConstants.LengthAttribute, XmlConvert.ToString(mapping.TextLength));
                Writer.WriteEndElement();
            } else {
                Writer.WriteStartElement(XmlDocumentConstants.InsertedRunElement, XmlDocumentConstants.XmlSchemaUri);
                Writer.WriteAttribute(XmlDocumentConstants.EditedIdAttribute, XmlConvert.ToString(mapping.EditedRunId));
                Writer.WriteAttribute(XmlDocumentConstants.LengthAttribute, XmlConvert.ToString(mapping.AtomicRunLength));
                Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes where deleted content would sit in the edited document: at an offset inside an
        /// edited text run, or at the start or end of an edited run.
        /// </summary>
        private void EmitDeletedInsertionPoint(ContentMapping mapping) {
            if (mapping.IsEditedTextContent) {
                Writer.WriteStartElement(XmlDocumentConstants.AtTextPositionElement, XmlDocumentConstants.XmlSchemaUri);
                Writer.WriteAttribute(XmlDocumentConstants.EditedIdAttribute, XmlConvert.ToString(mapping.EditedRunId));
                Writer.WriteAttribute(XmlDocumentConstants.OffsetAttribute, XmlConvert.ToString(mapping.EditedTextOffset));
                Writer.WriteEndElement();
            } else {
                Writer.WriteStartElement(XmlDocumentConstants.AtRunPositionElement, XmlDocumentConstants.XmlSchemaUri);
                Writer.WriteAttribute(XmlDocumentConstants.EditedIdAttribute, XmlConvert.ToString(mapping.EditedRunId));
                Writer.WriteAttribute(XmlDocumentConstants.PositionAttribute, mapping.EditedRelativePosition == RelativePosition.AtStart ? XmlDocumentConstants.AtStartValue : XmlDocumentConstants.AtEndValue);
                Writer.WriteEndElement();
            }
        }

        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        public override void Dispose() {
            // Only the writer passed in at creation is disposed here.
            Writer.Dispose();
        }

        /// <summary>Retrieves an array of guids representing all the versions.</summary>
        /// <returns>All the versions this instance represents.</returns>
        public override Guid[] GetVersionIds() {
            // Returns a new array each call, so callers can change it without affecting the stored
            // list of ids read from the original at creation.
            return OriginalVersions.ToArray();
        }
    }
}
