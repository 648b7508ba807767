/*
 * Parses and builds deep links that point to a range or quotation in a project's document. A link
 * takes one of two forms. The https form uses the fixed Domain host and puts the project id in the
 * first path segment. The elsatia form puts the project id in the host. Both forms then continue
 * with documents/{documentId}/ and end with range/{start-end} or quotations/{quotationId}.
 * TryCreate fills in whatever parts it can parse and leaves the rest at Guid.Empty or Range.Empty.
 * TryCreateAll runs it on each markdown-style link target in a text, and ToUri writes the https
 * form back out.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.QuotationLocation;

/// <summary>
/// This mirrors the details in the elsatia desktop application as much as possible.
/// </summary>
/// <example>
/// {domain}/{projectId}/documents/{documentId}/range/{0-10}
/// {domain}/{projectId}/documents/{documentId}/quotations/{quotationId}
/// 
/// or
/// 
/// elsatia://{projectId}/documents/{documentId}/range/{20-38} ==> https://{domain}/{projectId}/documents/{documentId}/range/{20-38}
/// elsatia://{projectId}/documents/{documentId}/quotations/{quotationId}
/// </example>
public record DeepReference(Guid ProjectId, Guid DocumentId, Guid QuotationId, Range Range)
{
    /// <summary>
    /// Empty is the sentinel that TryCreate compares against, and record equality decides the
    /// match, so a parsed reference counts as a success once any single field differs from it.
    /// </summary>
    public static readonly DeepReference Empty = new (Guid.Empty, Guid.Empty, Range.Empty);
    public static string Domain => "go.deeplinks.example";
    public static string ElsaTiaScheme => "elsatia";
    public static string DocumentsPart => "documents";
    public static string QuotationsPart => "quotations";
    public static string RangePart => "range";

    public static bool IsDeepLink(Uri? uri)
    {
        // The host is lowercased before it is compared with the lowercase Domain, so the https
        // host matches in any case, and the custom scheme also matches in any case.
        return uri != null && uri.IsAbsoluteUri && ((uri.Scheme == Uri.UriSchemeHttps && uri.Host.ToLowerInvariant() == Domain) ||
               uri.Scheme.Equals(ElsaTiaScheme, StringComparison.InvariantCultureIgnoreCase));
    }

    public static bool TryCreate(string text, out DeepReference reference)
    {
        reference = DeepReference.Empty;
        // https://{domain}/{projectId}/documents/{documentId}/quotations/{quotationId}
        // https://{domain}/{projectId}/documents/{documentId}/range/{0-10}
        // elsatia://{projectId}/documents/{documentId}/quotations/{quotationId}
        // elsatia://{projectId}/documents/{documentId}/range/{20-38}
        if (!Uri.TryCreate(text, UriKind.Absolute, out Uri? uri))
        {
            return false;
        }

        var projectId = Guid.Empty;
        var documentId = Guid.Empty;
        var quotationId = Guid.Empty;
        var range = Common.Range.Empty;
        var subsegments = Array.Empty<string>();

        if (uri.Scheme == Uri.UriSchemeHttps && uri.Host.Equals(Domain, StringComparison.InvariantCultureIgnoreCase))
        {
            if (uri.Segments.Length > 1)
            {
                Guid.TryParse(uri.Segments[1]?.Trim('/') ?? string.Empty, out projectId);
            }
            if (uri.Segments.Length > 2)
            {
                subsegments = uri.Segments[2..];
            }
        }

        if (uri.Scheme.Equals(ElsaTiaScheme, StringComparison.InvariantCultureIgnoreCase))
        {
            Guid.TryParse(uri.Host, out projectId);
            if (uri.Segments.Length > 1)
            {
                subsegments = uri.Segments[1..];
            }
        }

        // Index 1 holds the document id, and the entry at index 0 is never checked to be the
        // documents part.
        if (subsegments.Length > 1)
        {
            Guid.TryParse(subsegments[1]?.Trim('/') ?? string.Empty, out documentId);
        }

        if (subsegments.Length > 3)
        {
            // Trailing slashes are trimmed from each segment, so "range/" and "quotations/"
            // compare against the bare part names, in any case.
            string referenceTypeKey = subsegments[2]?.Trim('/') ?? string.Empty;

            if (referenceTypeKey.Equals(RangePart, StringComparison.InvariantCultureIgnoreCase))
            {
                // "20-38" splits into ["20", "38"], while a negative bound such as "-5-10" yields
                // three parts and leaves the range empty.
                string[] parts = (subsegments[3]?.Trim('/').ToLowerInvariant() ?? string.Empty).Split('-');

                if (parts.Length == 2)
                {
                    string startPart = parts[0];
                    string endPart = parts[1];
                    try
                    {
                        // Convert.ToInt32 throws OverflowException for values beyond int, which is
                        // caught here so no range is set.
                        range = Common.Range.Absolute(start: Convert.ToInt32(startPart), end: Convert.ToInt32(endPart));
                    }
                    catch (FormatException) { }
                    catch (OverflowException) { }
                }
            }

            if (referenceTypeKey.Equals(QuotationsPart, StringComparison.InvariantCultureIgnoreCase))
            {
                Guid.TryParse(subsegments[3]?.Trim('/').ToLowerInvariant() ?? string.Empty, out quotationId);
            }
        }

        // Parts that failed to parse stay at their empty defaults instead of failing the whole
        // call.
        reference = new DeepReference(projectId, documentId, quotationId, range);
        // The result is true for partial links as well, for example a link with only a valid
        // project id and nothing else.
        return reference != Empty;
    }

    public static bool TryCreateAll(string text, out DeepReference[] references)
    {
        // The pattern matches markdown links of the form [label](target). Group 2 captures the
        // target lazily, so it stops at the first closing parenthesis.
        const string pattern = @"\[(.*?)\]\((.*?)\)";
        var result = new List<DeepReference>();
        var matches = Regex.Matches(text, pattern);
        foreach (Match match in matches)
        {
            // Targets that yield nothing parsable are skipped without stopping the loop.
            if (TryCreate(match.Groups[2].Value, out var reference))
            {
                result.Add(reference);
            }
        }

        if (result.Count > 0)
        {
            references = result.ToArray();
            return true;
        }

        // When nothing matched, the out value is an empty array rather than null.
        references = Array.Empty<DeepReference>();
        return false;
    }

    public DeepReference(Guid projectId, Guid documentId, Guid quotationId) : this(ProjectId: projectId, DocumentId: documentId, QuotationId: quotationId, Range: Range.Empty)
    {
    }

    public DeepReference(Guid projectId, Guid documentId, Range range) : this(ProjectId: projectId, DocumentId: documentId, QuotationId: Guid.Empty, Range: range)
    {
    }

    public Uri ToUri()
    {
        var uri = new UriBuilder(Uri.UriSchemeHttps, Domain)
        {
            Path = IsQuotationReference ? $"{ProjectId}/{DocumentsPart}/{DocumentId}/{QuotationsPart}/{QuotationId}" : $"{ProjectId}/{DocumentsPart}/{DocumentId}/{RangePart}/{Range.Start}-{Range.End}"
        };

        return uri.Uri;
    }

    /// <summary>
    /// Both the document id and the quotation id must be set, so a reference with only a quotation
    /// id is written as a range.
    /// </summary>
    public bool IsQuotationReference => DocumentId != Guid.Empty && QuotationId != Guid.Empty;
}
