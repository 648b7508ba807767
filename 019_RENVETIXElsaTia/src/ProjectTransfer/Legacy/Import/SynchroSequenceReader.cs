/*
 * Turns an XML synchronization-sequence element into an object graph. Read takes the root's name,
 * creator, saved and guid attributes into a SynchronizationSequence. It then walks the root's
 * children: a DocumentMap section becomes SynchroDocMappingElement entries, and a Synchronizations
 * section becomes Synchronization objects, each holding SynchroPoints. The reader keeps the
 * sequence it is building in a field, and its private helpers append to that sequence's lists.
 * SynchroDocMappingElement decides each document entry's kind from its type and name attributes,
 * then reads only the attributes that belong to that kind, using the reader's static attribute
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

[SuppressMessage("ReSharper", "StringLiteralTypo")]
public class SynchroSequenceReader {
    private readonly XElement Source;

    /// <summary>
    /// Replaced on each Read call; the private section readers add to this instance, so they only
    /// work after Read has created it.
    /// </summary>
    private SynchronizationSequence Sequence;

    internal static string? TryGetAttributeValue(string name, XElement element) {
        var attribute = element.Attribute(name);

        return attribute?.Value;
    }

    /// <summary>
    /// Returns null only when the guid attribute is absent; when it is present but not parseable,
    /// TryParse leaves result as Guid.Empty and that value is returned.
    /// </summary>
    internal static Guid? GetGuidAttributeValue(XElement element) {
        var guidString = TryGetAttributeValue("guid".NlsNeutral(), element);
        if (guidString is null)
            return null;

        Guid.TryParse(guidString, out var result);
        return result;
    }

    internal static int GetIntegerAttributeValue(string name, XElement element) {
        var string_ = TryGetAttributeValue(name, element);

        // A missing attribute gives TryParse a null string, which fails, so both a missing value
        // and a non-numeric one such as "x1" yield 0.
        return int.TryParse(string_, out var result) ? result : default;
    }

    public SynchroSequenceReader(XElement element) {
        Source = element;
    }

    /// <summary>
    ///     Liest das Element, wandelt es in <see cref="SynchronizationSequence" />
    ///     und gibt die Instanz zurück.
    /// </summary>
    /// <returns>
    ///     <see cref="SynchronizationSequence" />
    /// </returns>
    public SynchronizationSequence Read() {
        var name = TryGetAttributeValue("name".NlsNeutral(), Source);
        var creator = TryGetAttributeValue("creator".NlsNeutral(), Source);
        var savedAttribute = TryGetAttributeValue("saved".NlsNeutral(), Source);
        Guid? id = null;
        var guid = TryGetAttributeValue("guid".NlsNeutral(), Source);
        // Unlike GetGuidAttributeValue, a malformed guid here throws FormatException and ends the
        // whole read.
        if (guid is not null)
            id = Guid.Parse(guid);

        // DateTime.Parse with no culture argument uses the current culture, and it throws if the
        // attribute is missing or is not a date.
        var saved = DateTime.Parse(savedAttribute);

        // The sequence must exist before the child loop, because both section readers append to
        // its lists.
        Sequence = new SynchronizationSequence(name, creator, saved, id);

        // Each child node is cast to XElement; elements with other names are ignored, and a
        // section that appears twice has its entries appended twice.
        foreach (XElement element in Source.Nodes()) {
            var xElement = element;

            // Hier werden die beiden Abschnitte "DocumentMap" und "Synchronizations" verarbeitet
            switch (xElement.Name.LocalName) {
                case "DocumentMap":
                    ReadDocumentMap(xElement);
                    break;

                case "Synchronizations":
                    ReadSynchronizations(xElement);
                    break;
            }
        }

        return Sequence;
    }

    private void ReadSynchronizations(XElement element) {
        foreach (var node in element.Nodes())
            Sequence.Synchronizations.Add(ReadSynchronization((XElement)node));
    }

    private Synchronization ReadSynchronization(XElement element) {
        var result = new Synchronization(TryGetAttributeValue("name".NlsNeutral(), element));
        foreach (var node in element.Nodes())
            AddSynchroPoint((XElement)node, result);

        return result;
    }

    private void AddSynchroPoint(XElement element, Synchronization sync) {
        // Children without a documentIndex attribute add no point; if the attribute is present but
        // non-numeric, the index becomes 0.
        if (element.Attribute("documentIndex".NlsNeutral()) is null)
            return;

        var index = GetIntegerAttributeValue("documentIndex".NlsNeutral(), element);
        var position = TryGetAttributeValue("position".NlsNeutral(), element);
        var alternativePosition = TryGetAttributeValue("alternativePosition".NlsNeutral(), element);

        // AlternativePosition stays null unless the attribute exists.
        var point = alternativePosition is null
            ? new SynchroPoint(index, position)
            : new SynchroPoint(index, position, alternativePosition);
        sync.SynchroPoints.Add(point);
    }

    private void ReadDocumentMap(XElement documentMapElement) {
        foreach (var node in documentMapElement.Nodes())
            ReadDocumentMapEntry((XElement)node);
    }

    private void ReadDocumentMapEntry(XElement documentElement) {
        // One entry per child, kept in document order; DocumentId comes from the entry's own index
        // attribute, not from its position in the list.
        Sequence.Mapping.Add(new SynchroDocMappingElement(documentElement));
    }
}

/// <summary>
/// Holds one synchronization child's documentIndex plus its position strings exactly as read,
/// without parsing them.
/// </summary>
public sealed class SynchroPoint {
    public string? Position { get; set; }
    public string? AlternativePosition { get; set; }
    public int DocumentId { get; set; }

    public SynchroPoint(int documentId, string? position) {
        DocumentId = documentId;
        Position = position;
    }

    public SynchroPoint(int documentId, string? position, string? alternativePosition) : this(documentId, position) {
        AlternativePosition = alternativePosition;
    }
}

public sealed class SynchronizationSequence {
    public string? Name { get; }

    public string? Creator { get; }
    public DateTime Saved { get; }

    public Guid? Id { get; }

    public List<SynchroDocMappingElement> Mapping { get; }

    public List<Synchronization> Synchronizations { get; }

    /// <summary>
    /// Both constructors create the lists, so Mapping and Synchronizations are never null and the
    /// reader can add to them directly.
    /// </summary>
    public SynchronizationSequence() {
        Synchronizations = [];
        Mapping = [];
    }

    public SynchronizationSequence(string? name, string? creator, DateTime saved, Guid? id) : this() {
        Name = name;
        Creator = creator;
        Saved = saved;
        Id = id;
    }
}

public sealed class Synchronization {
    public string? Name { get; set; }

    public List<SynchroPoint> SynchroPoints { get; set; }

    public Synchronization() {
        SynchroPoints = [];
    }

    public Synchronization(string? name) : this() {
        Name = name;
    }
}

public sealed class SynchroDocMappingElement {
    public string? Name { get; }
    public int DocumentId { get; }
    public DocumentMappingType DocumentMappingType { get; }
    public Guid Uuid { get; }
    public ManagedLocator? Locator { get; set; }
    public string? RefId { get; }

    public string? Renderer { get; }

    public string? Mime { get; }

    public string? RevisionId { get; }

    public SynchroDocMappingElement(XElement element) {
        Name = SynchroSequenceReader.TryGetAttributeValue("name".NlsNeutral(), element);
        // Uuid starts empty; only the Embedded and LegacyEmbedded branches can replace it.
        Uuid = Guid.Empty;
        DocumentId = SynchroSequenceReader.GetIntegerAttributeValue("index".NlsNeutral(), element);
        DocumentMappingType = GetDocumentMappingType(element);

        switch (DocumentMappingType) {
            case DocumentMappingType.Embedded: {
                    // A missing guid and an unparseable guid both leave Uuid as Guid.Empty.
                    var uuid = SynchroSequenceReader.GetGuidAttributeValue(element);
                    Uuid = uuid ?? Guid.Empty;
                    break;
                }

            case DocumentMappingType.LegacyEmbedded:
                if (string.IsNullOrWhiteSpace(Name))
                    break;

                // Nested reads with the StringReader helpers narrow the name down to one piece,
                // which must be a braced GUID in "B" format, such as
                // {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
                using (var sr = new StringReader(Name)) {
                    sr.NextChunk();
                    sr.NextOrMax(2);
                    using (var sr1 = new StringReader(sr.NextChunk())) {
                        sr1.NextChunk();
                        sr1.NextOrMax(2);
                        var uuidString = sr1.UpToComma();
                        try {
                            Uuid = Guid.ParseExact(uuidString, "B".NlsNeutral());
                        } catch (FormatException) {
                            // Dann lassen wir die Übergabe mal unter den Tisch fallen
                        }
                    }
                }

                // On success the entry is promoted to Embedded; on failure it stays LegacyEmbedded
                // with an empty Uuid.
                if (Uuid != Guid.Empty)
                    DocumentMappingType = DocumentMappingType.Embedded;

                break;

            case DocumentMappingType.Managed:
                // XML attribute names are case-sensitive, so Managed entries read refId while Memo
                // entries read refid.
                RefId = SynchroSequenceReader.TryGetAttributeValue("refId".NlsNeutral(), element);
                Locator = new ManagedLocator(Name);
                break;

            case DocumentMappingType.Memo:
                RefId = SynchroSequenceReader.TryGetAttributeValue("refid".NlsNeutral(), element);
                break;

            case DocumentMappingType.Linked: {
                    Name = SynchroSequenceReader.TryGetAttributeValue("name".NlsNeutral(), element);
                    // mime takes precedence; type is read only when mime is absent.
                    var type = SynchroSequenceReader.TryGetAttributeValue("mime".NlsNeutral(), element) ??
                               SynchroSequenceReader.TryGetAttributeValue("type".NlsNeutral(), element);

                    if (!string.IsNullOrEmpty(type)) {
                        // For example, "video/mp4" contains "vid" but not "device", so it becomes
                        // "video/mp4, device=dx, tf=milliseconds"; a type that already names a
                        // device is kept as it is.
                        if (type.Contains("vid".NlsNeutral()) && !type.Contains("device".NlsNeutral()))
                            type += ", device=dx, tf=milliseconds".NlsNeutral();
                        Mime = type;
                    }

                    var revision = SynchroSequenceReader.TryGetAttributeValue("revisionID".NlsNeutral(), element);
                    // An explicit revisionID wins; otherwise a revision date, if present, is
                    // converted with DateTimeConverter.AsSeconds and followed by the fixed suffix.
                    if (string.IsNullOrEmpty(revision)) {
                        var revisionString = SynchroSequenceReader.TryGetAttributeValue("revision".NlsNeutral(), element);
                        if (!string.IsNullOrEmpty(revisionString)) {
                            // Throws if the revision attribute is not a date in the current
                            // culture.
                            var revisionDateTime = DateTime.Parse(revisionString);
                            revision =
                                $"{DateTimeConverter.AsSeconds(revisionDateTime)},,,,, !!!".NlsNeutral();
                        }
                    }

                    if (!string.IsNullOrEmpty(revision))
                        RevisionId = revision;

                    Renderer = SynchroSequenceReader.TryGetAttributeValue("rendererID".NlsNeutral(), element);
                    break;
                }
        }
    }

    /// <summary>
    /// The type attribute is matched case-sensitively, so "Memo" or a null type falls through to
    /// the name-based rules.
    /// </summary>
    private static DocumentMappingType GetDocumentMappingType(string typeAttribute, string nameAttribute) {
        switch (typeAttribute) {
            case "memo":
                return DocumentMappingType.Memo;

            case "embedded":
                return DocumentMappingType.Embedded;

            default:
                return GetDocumentMappingType(nameAttribute);
        }
    }

    private static DocumentMappingType GetDocumentMappingType(string nameAttribute) {
        if (string.IsNullOrWhiteSpace(nameAttribute))
            return DocumentMappingType.Unknown;

        if (nameAttribute.Length < 3)
            return DocumentMappingType.Linked;

        if (nameAttribute[0] != '@')
            return DocumentMappingType.Linked;

        switch (nameAttribute[..3].ToUpperInvariant()) {
            case "@ED":
                return DocumentMappingType.LegacyEmbedded;

            // Managed erkennt man am @M am Anfang
            case "@MD": case "@MF":
                return DocumentMappingType.Managed;

            default:
                return DocumentMappingType.Linked;
        }
    }

    /// <summary>
    /// Used once per entry by the constructor, before any kind-specific attributes are read.
    /// </summary>
    private static DocumentMappingType GetDocumentMappingType(XElement element) {
        var typeAttribute = SynchroSequenceReader.TryGetAttributeValue("type".NlsNeutral(), element);
        var nameAttribute = SynchroSequenceReader.TryGetAttributeValue("name".NlsNeutral(), element);

        return GetDocumentMappingType(typeAttribute, nameAttribute);
    }
}
