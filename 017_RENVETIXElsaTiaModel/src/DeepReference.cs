using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model;

/// <summary>
/// Represents a reference to an entity (Document, Tag, Memo, NetworkView, or Quotation) in ATLAS.ti deep links.
/// </summary>
/// <param name="LibraryId">The library ID of the ATLAS.ti deep link.</param>
/// <param name="EntityType">The type of entity the deep link refers to.</param>
/// <param name="EntityId">The entity's ID.</param>
/// <param name="DocumentId">The ID of the Document the entity is contained in.</param>
/// <param name="QuotationId">The ID of the Quotation the entity refers to, may only be set true if EntityType is Quotation.</param>
/// <param name="Range">The range within the Document, degenerated to a position if start equals end.</param>
/// <param name="ProjectId">The ID of the project.</param>
/// <param name="SourceIsMemo">If the entity with EntityId refers to a Document or Memo, indicates whether the source is a Memo.</param>
public record DeepReference(Guid LibraryId, DeepLinkEntityType EntityType, Guid EntityId, Guid DocumentId, Guid QuotationId, Range Range, Guid ProjectId = default, bool SourceIsMemo = false)
{
    /// <summary>
    /// Placeholder returned by failed parses; every ID is Guid.Empty and the range is Range.Empty,
    /// so callers should check the return value rather than compare IDs.
    /// </summary>
    public static readonly DeepReference Empty = new DeepReference(Guid.Empty, Guid.Empty, Range.Empty, default(Guid));

    /// <summary>
    /// The domain part of an ATLAS.ti deep link.
    /// </summary>
    public static string Domain => "go.deeplink.example";

    /// <summary>
    /// The scheme part of an ATLAS.ti deep link, older format.
    /// </summary>
    public static string AtlasTiScheme => "atlasti";

    /// <summary>
    /// The DocumentsPart part of an ATLAS.ti deep link.
    /// </summary>
    public static string DocumentsPart => "documents";

    /// <summary>
    /// The QuotationsPart part of an ATLAS.ti deep link.
    /// </summary>
    public static string QuotationsPart => "quotations";

    /// <summary>
    /// The RangePart part of an ATLAS.ti deep link.
    /// </summary>
    public static string RangePart => "range";

    /// <summary>
    /// Shorthand for checking whether the deep link refers to a Quotation.
    /// </summary>
    public bool IsQuotationReference => EntityType == DeepLinkEntityType.Quotation;

    /// <summary>
    /// Checks whether the argument as an URI is an ATLAS.ti deep link, being absolute and having the correct scheme and host values.
    /// The content is not checked.
    /// </summary>
    /// <param name="uri">The URI to check.</param>
    /// <returns>True if the parameter is an ATLAS.ti deep link.</returns>
    public static bool IsDeepLink(Uri uri)
    {
        if (uri == null)
        {
            return false;
        }

        // The https form must be absolute and on the deep link host, compared in lower case; the
        // older atlasti scheme is accepted on scheme alone, case-insensitively, with no host
        // check.
        return uri.IsAbsoluteUri && ((uri.Scheme == Uri.UriSchemeHttps && uri.Host.ToLowerInvariant() == Domain) || uri.Scheme.Equals(AtlasTiScheme, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Tries to create an instance from the argument.
    /// </summary>
    /// <param name="text">The string to parse, usually copied from the clipboard or an element defined by the property/element specification.</param>
    /// <param name="reference">The result of the process.</param>
    /// <returns>True if successful.</returns>
    public static bool TryCreate(string text, out DeepReference reference)
    {
        reference = Empty;

        // Parsing alone is not enough: a link that parses but reports itself invalid is rejected
        // and leaves reference as Empty.
        if (!AtlasDeepLink.TryParse(text, out AtlasDeepLinkInfo deepLink) || !deepLink.IsValid)
        {
            return false;
        }

        // A link without a project ID yields Guid.Empty, which ToUri later passes on unchanged.
        var projectId = deepLink.ProjectId ?? Guid.Empty;

        if (deepLink.EntityType == DeepLinkEntityType.Quotation)
        {
            var range = Range.Empty;
            // A range is kept only when both ends are present; a link with just one end gets
            // Range.Empty.
            if (deepLink.RangeStart.HasValue && deepLink.RangeEnd.HasValue)
            {
                range = Range.Absolute(deepLink.RangeStart.Value, deepLink.RangeEnd.Value);
            }

            // An absent source type counts as not a memo.
            var sourceIsMemo = deepLink.SourceType.GetValueOrDefault() == DeepLinkEntityType.Memo;
            reference = new DeepReference(deepLink.InstanceId, DeepLinkEntityType.Quotation, deepLink.EntityId, deepLink.SourceId, deepLink.QuotationId, range, projectId, sourceIsMemo);
        }
        else
        {
            // Non-quotation links never carry a document, quotation or range, and SourceIsMemo is
            // always false here.
            reference = new DeepReference(deepLink.InstanceId, deepLink.EntityType, deepLink.EntityId, Guid.Empty, Guid.Empty, Range.Empty, projectId, false);
        }

        return true;
    }

    /// <summary>
    /// Scans Markdown-style links "[label](target)" and parses each target; targets that are not
    /// deep links are skipped. Returns true only if at least one parsed, otherwise an empty array.
    /// </summary>
    public static bool TryCreateAll(string text, out DeepReference[] references)
    {
        // Lazy groups stop at the first closing bracket and parenthesis, so a target containing
        // ")" is cut short.
        var pattern = @"\[(.*?)\]\((.*?)\)";
        var list = new List<DeepReference>();

        foreach (Match match in Regex.Matches(text, pattern))
        {
            if (TryCreate(match.Groups[2].Value, out var reference))
            {
                list.Add(reference);
            }
        }

        if (list.Count > 0)
        {
            references = list.ToArray();
            return true;
        }

        references = Array.Empty<DeepReference>();
        return false;
    }

    /// <summary>
    /// Initializes a reference to a document quotation.
    /// </summary>
    /// <param name="libraryId">The library ID of the ATLAS.ti deep link.</param>
    /// <param name="documentId">The ID of the Document the quotation is contained in.</param>
    /// <param name="quotationId">The ID of the Quotation the entity refers to.</param>
    /// <param name="projectId">The ID of the project.</param>
    /// <param name="sourceIsMemo">Indicates whether the source of the quotation is a Memo.</param>
    public DeepReference(Guid libraryId, Guid documentId, Guid quotationId, Guid projectId = default, bool sourceIsMemo = false) : this (libraryId, DeepLinkEntityType.Quotation, Guid.Empty, documentId, quotationId, Range.Empty, projectId, sourceIsMemo)
    {
    }

    /// <summary>
    /// Initializes a reference to a document range.
    /// </summary>
    /// <param name="libraryId">The library ID of the ATLAS.ti deep link.</param>
    /// <param name="documentId">The ID of the Document the quotation is contained in.</param>
    /// <param name="range">The document range the reference pertains to.</param>
    /// <param name="projectId">The ID of the project.</param>
    public DeepReference(Guid libraryId, Guid documentId, Range range, Guid projectId = default) : this (libraryId, DeepLinkEntityType.Quotation, Guid.Empty, documentId, Guid.Empty, range, projectId, false)
    {
    }

    /// <summary>
    /// Builds the link text for this reference; new Uri throws if the built string is not a valid
    /// URI.
    /// </summary>
    public Uri ToUri()
    {
        // A quotation with a QuotationId links to that quotation; without one it falls back to the
        // document range, so the range constructor's references become range links.
        var url = EntityType switch
        {
            DeepLinkEntityType.Quotation => QuotationId != Guid.Empty ? AtlasDeepLink.BuildQuotationUrl(ProjectId, LibraryId, SourceIsMemo, DocumentId, QuotationId) : AtlasDeepLink.BuildRangeUrl(ProjectId, LibraryId, DocumentId, Range.Start, Range.End),
            DeepLinkEntityType.Project => AtlasDeepLink.BuildProjectUrl(ProjectId, LibraryId),
            _ => AtlasDeepLink.BuildEntityUrl(ProjectId, LibraryId, EntityType, EntityId),
        };

        return new Uri(url);
    }
}
