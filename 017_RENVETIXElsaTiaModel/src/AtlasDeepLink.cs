/*
 * Builds https deep links to a project, an entity, a quotation or a document range, parses https
 * or app-scheme links back into an AtlasDeepLinkInfo, and picks a ProjectInfo that matches a
 * project id and chaining id. Every builder goes through Locator, so each URL starts with scheme,
 * host and a locator that carries the project uuid only when it is non-empty. TryParse turns the
 * URL into path tokens and anchors on the first entity segment. It reads one or two locator guids
 * before that segment and hands the rest to TryParseTail. A link with no entity segment goes to
 * TryParseProjectOnly instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model
{
    /// <summary>
    /// Builds and parses deep links of the form
    /// https://&lt;host&gt;/[&lt;projectUuid&gt;/]&lt;chainingId&gt;/&lt;entityType&gt;/&lt;entityId&gt;.
    /// The project uuid block is optional; when present it leads the chaining id.
    /// </summary>
    public static class AtlasDeepLink
    {
        public const string Scheme = "https";
        public const string Host = "links.example";

        /// <summary>
        /// Registered app URL scheme. Links using it are handed to the same parser, with the
        /// chaining id in the host position.
        /// </summary>
        public const string ElsaTiaScheme = "elsatia";

        public const string DocumentsSegment = "documents";
        public const string MemosSegment = "memos";
        public const string CodesSegment = "codes";
        public const string NetworksSegment = "networks";
        public const string FolderSegment = "folders";
        public const string DocumentGroupsSegment = "document-groups";
        public const string MemoGroupsSegment = "memo-groups";
        public const string CodeGroupsSegment = "code-groups";
        public const string NetworkGroupsSegment = "network-groups";
        public const string QuotationsSegment = "quotations";
        public const string RangeSegment = "range";

        /// <summary>
        /// Types without a case here, such as Project and Quotation, throw NotSupportedException,
        /// so BuildEntityUrl cannot produce links for them.
        /// </summary>
        public static string PluralFor(DeepLinkEntityType type)
        {
            switch (type)
            {
                case DeepLinkEntityType.Document: return DocumentsSegment;
                case DeepLinkEntityType.Memo: return MemosSegment;
                case DeepLinkEntityType.Code: return CodesSegment;
                case DeepLinkEntityType.Network: return NetworksSegment;
                case DeepLinkEntityType.Folder: return FolderSegment;
                case DeepLinkEntityType.DocumentGroup: return DocumentGroupsSegment;
                case DeepLinkEntityType.MemoGroup: return MemoGroupsSegment;
                case DeepLinkEntityType.CodeGroup: return CodeGroupsSegment;
                case DeepLinkEntityType.NetworkGroup: return NetworkGroupsSegment;
                default: throw new NotSupportedException($"No URL segment for entity type {type}.");
            }
        }

        /// <summary>
        /// Case-insensitive inverse of PluralFor; "quotations", "range" and any unknown text give
        /// null, which TryParseTail treats as a failed parse.
        /// </summary>
        public static DeepLinkEntityType? EntityTypeForSegment(string segment)
        {
            if (segment.Equals(DocumentsSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.Document;
            if (segment.Equals(MemosSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.Memo;
            if (segment.Equals(CodesSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.Code;
            if (segment.Equals(NetworksSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.Network;
            if (segment.Equals(FolderSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.Folder;
            if (segment.Equals(DocumentGroupsSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.DocumentGroup;
            if (segment.Equals(MemoGroupsSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.MemoGroup;
            if (segment.Equals(CodeGroupsSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.CodeGroup;
            if (segment.Equals(NetworkGroupsSegment, StringComparison.OrdinalIgnoreCase)) return DeepLinkEntityType.NetworkGroup;
            return null;
        }

        public static string BuildEntityUrl(Guid projectId, Guid instanceId, DeepLinkEntityType type, Guid entityId)
        {
            return Compose(projectId, instanceId, $"{PluralFor(type)}/{entityId}");
        }

        public static string BuildQuotationUrl(Guid projectId, Guid instanceId, bool sourceIsMemo, Guid sourceId, Guid quotationId)
        {
            // The quotation is nested under its source, so the source segment and id come before
            // "quotations/<quotationId>".
            return Compose(projectId, instanceId, $"{(sourceIsMemo ? MemosSegment : DocumentsSegment)}/{sourceId}/{QuotationsSegment}/{quotationId}");
        }

        public static string BuildRangeUrl(Guid projectId, Guid instanceId, Guid documentId, int start, int end)
        {
            // The range is written as "start-end", e.g. 10 and 25 give
            // ".../documents/<id>/range/10-25". It parses back only when neither bound is
            // negative, because a minus sign adds a hyphen that TryParseRange splits on.
            return Compose(projectId, instanceId, $"{DocumentsSegment}/{documentId}/{RangeSegment}/{start}-{end}");
        }

        public static string BuildProjectUrl(Guid projectId, Guid instanceId)
        {
            // Has no tail, so it parses back only through TryParseProjectOnly, which needs two
            // tokens; an empty projectId yields a one-token link that TryParse rejects.
            return $"{Scheme}://{Host}/{Locator(projectId, instanceId)}";
        }

        private static string Compose(Guid projectId, Guid instanceId, string tail)
        {
            return $"{Scheme}://{Host}/{Locator(projectId, instanceId)}/{tail}";
        }

        /// <summary>
        /// Leading path locator: "&lt;projectUuid&gt;/&lt;chainingId&gt;" when the project id is
        /// known, otherwise the bare chainingId.
        /// </summary>
        private static string Locator(Guid projectId, Guid instanceId)
        {
            return projectId != Guid.Empty ? $"{projectId}/{instanceId}" : instanceId.ToString();
        }

        /// <summary>
        /// Used only to find the anchor token; "quotations" and "range" are absent, so those
        /// sub-segments can never be taken for the start of the entity tail.
        /// </summary>
        private static readonly HashSet<string> EntitySegments = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            DocumentsSegment, MemosSegment, CodesSegment, NetworksSegment, FolderSegment,
            DocumentGroupsSegment, MemoGroupsSegment, CodeGroupsSegment, NetworkGroupsSegment
        };

        /// <summary>
        /// Parses an https or app-scheme deep link. The locator before the entity segment is
        /// either the chaining id or the project uuid followed by the chaining id.
        /// </summary>
        public static bool TryParse(string url, out AtlasDeepLinkInfo info)
        {
            // Every failure path returns with this default, whose IsValid is false.
            info = default;
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return false;
            }

            var tokens = new List<string>();
            // The host must equal Host ignoring case; https links to any other host fall through
            // to the final rejection.
            if (uri.Scheme == Uri.UriSchemeHttps && uri.Host.Equals(Host, StringComparison.OrdinalIgnoreCase))
            {
                tokens.AddRange(SplitPath(uri.AbsolutePath));
            }
            else if (uri.Scheme.Equals(ElsaTiaScheme, StringComparison.OrdinalIgnoreCase))
            {
                // App-scheme links: the host is the first locator token, the path holds the rest.
                if (!string.IsNullOrEmpty(uri.Host))
                {
                    tokens.Add(uri.Host);
                }
                tokens.AddRange(SplitPath(uri.AbsolutePath));
            }
            else
            {
                return false;
            }

            // Anchor at the first entity segment. Everything before it is locator context: the
            // chaining id, or the project uuid then the chaining id.
            var anchor = tokens.FindIndex(t => EntitySegments.Contains(t));
            if (anchor < 0)
            {
                // No entity segment: only a bare project link "<projectUuid>/<chainingId>" is accepted.
                return TryParseProjectOnly(tokens, out info);
            }

            // Anchor 0 means the link starts directly with an entity segment and has no chaining
            // id, which is rejected.
            if (anchor < 1)
            {
                return false;
            }

            var projectId = Guid.Empty;
            Guid instanceId;
            // A single locator token is the chaining id; projectId stays Guid.Empty and later
            // becomes a null ProjectId.
            if (anchor == 1)
            {
                if (!Guid.TryParse(tokens[0], out instanceId))
                {
                    return false;
                }
            }
            else if (anchor == 2)
            {
                // Two locator tokens are project uuid then chaining id; a project of Guid.Empty
                // still parses here and ends up as null through NullIfEmpty.
                if (!Guid.TryParse(tokens[0], out projectId) || !Guid.TryParse(tokens[1], out instanceId))
                {
                    return false;
                }
            }
            else
            {
                // Three or more tokens before the entity segment do not match either locator
                // shape.
                return false;
            }

            if (instanceId == Guid.Empty) return false;

            // The tail starts at the entity segment. Tokens after the ones TryParseTail reads are
            // ignored, so "codes/<id>/extra" still parses as a code link.
            var tail = tokens.GetRange(anchor, tokens.Count - anchor);
            return TryParseTail(projectId, instanceId, tail, out info);
        }

        /// <summary>
        /// Two tokens, no entity segment at all: "&lt;projectUuid&gt;/&lt;chainingId&gt;" with
        /// nothing after. Both uuids must be present and non-empty; the result names the project
        /// without a specific entity.
        /// </summary>
        private static bool TryParseProjectOnly(IReadOnlyList<string> tokens, out AtlasDeepLinkInfo info)
        {
            info = default;
            // Covers both a lone chaining id and longer paths with no entity segment; only exactly
            // two guid tokens are accepted.
            if (tokens.Count != 2)
            {
                return false;
            }

            if (!Guid.TryParse(tokens[0], out var projectId) || projectId == Guid.Empty)
            {
                return false;
            }
            if (!Guid.TryParse(tokens[1], out var instanceId) || instanceId == Guid.Empty)
            {
                return false;
            }

            // EntityType Project with an empty EntityId marks a link to the project itself.
            info = new AtlasDeepLinkInfo
            {
                IsValid = true,
                ProjectId = projectId,
                InstanceId = instanceId,
                EntityType = DeepLinkEntityType.Project,
                EntityId = Guid.Empty,
            };
            return true;
        }

        private static bool TryParseTail(Guid projectId, Guid instanceId, IReadOnlyList<string> tail, out AtlasDeepLinkInfo info)
        {
            info = default;
            // Needs at least the entity segment and its id.
            if (tail.Count < 2) return false;

            var segment = tail[0];
            var type = EntityTypeForSegment(segment);
            if (type == null) return false;

            var isDocument = segment.Equals(DocumentsSegment, StringComparison.OrdinalIgnoreCase);
            var isMemo = segment.Equals(MemosSegment, StringComparison.OrdinalIgnoreCase);
            // Quotation and range forms need four tokens: segment, source id, sub-segment and
            // value. With fewer, or an unknown sub-segment, the link is read as a plain document
            // or memo link.
            if ((isDocument || isMemo) && tail.Count >= 4)
            {
                var sub = tail[2];
                if (sub.Equals(QuotationsSegment, StringComparison.OrdinalIgnoreCase))
                {
                    if (!Guid.TryParse(tail[1], out var sourceId) || sourceId == Guid.Empty) return false;
                    if (!Guid.TryParse(tail[3], out var quotationId) || quotationId == Guid.Empty) return false;
                    // EntityId and QuotationId both carry the quotation id, and SourceType records
                    // whether the parent was a memo or a document.
                    info = new AtlasDeepLinkInfo
                    {
                        IsValid = true,
                        ProjectId = NullIfEmpty(projectId),
                        InstanceId = instanceId,
                        EntityType = DeepLinkEntityType.Quotation,
                        EntityId = quotationId,
                        SourceType = isMemo ? DeepLinkEntityType.Memo : DeepLinkEntityType.Document,
                        SourceId = sourceId,
                        QuotationId = quotationId,
                    };
                    return true;
                }

                // Ranges are recognised only under documents; "memos/<id>/range/..." falls through
                // to a plain memo link.
                if (isDocument && sub.Equals(RangeSegment, StringComparison.OrdinalIgnoreCase))
                {
                    if (!Guid.TryParse(tail[1], out var documentId) || documentId == Guid.Empty) return false;
                    if (!TryParseRange(tail[3], out var rangeStart, out var rangeEnd)) return false;
                    // A range is reported as EntityType Quotation with an empty EntityId and no
                    // QuotationId. RangeStart and RangeEnd tell it apart from a stored quotation.
                    info = new AtlasDeepLinkInfo
                    {
                        IsValid = true,
                        ProjectId = NullIfEmpty(projectId),
                        InstanceId = instanceId,
                        EntityType = DeepLinkEntityType.Quotation,
                        EntityId = Guid.Empty,
                        SourceType = DeepLinkEntityType.Document,
                        SourceId = documentId,
                        RangeStart = rangeStart,
                        RangeEnd = rangeEnd,
                    };
                    return true;
                }
            }

            // This is the plain-entity path: tail[1] must be a non-empty guid, whatever follows
            // it.
            if (!Guid.TryParse(tail[1], out var entityId)) return false;
            if (entityId == Guid.Empty) return false;

            info = new AtlasDeepLinkInfo
            {
                IsValid = true,
                ProjectId = NullIfEmpty(projectId),
                InstanceId = instanceId,
                EntityType = type.Value,
                EntityId = entityId,
            };
            return true;
        }

        private static bool TryParseRange(string text, out int start, out int end)
        {
            start = 0;
            end = 0;
            // For example "10-25" splits into ["10", "25"]. Null becomes empty text, which gives
            // one part and fails.
            var parts = (text ?? string.Empty).Split('-');
            if (parts.Length != 2) return false;
            // Invariant culture keeps digit parsing independent of the current locale.
            return int.TryParse(parts[0], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out start)
                && int.TryParse(parts[1], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out end);
        }

        private static IEnumerable<string> SplitPath(string absolutePath)
        {
            // Trimming and RemoveEmptyEntries mean "/a//b/" gives ["a", "b"], so doubled or
            // trailing slashes do not shift token positions.
            return (absolutePath ?? string.Empty).Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries);
        }

        private static Guid? NullIfEmpty(Guid value)
        {
            // Lets parsed links expose "no project block" as null instead of Guid.Empty.
            return value != Guid.Empty ? value : (Guid?)null;
        }

        /// <summary>
        /// Picks the project registry entry matching a parsed link. Prefers the entry whose
        /// LibraryUuid equals the chaining id; otherwise, among entries whose ProjectUuid equals
        /// the project id, an open one (per the optional isOpen callback), else the most recently
        /// opened one. As a last resort the chaining id is tried as a project uuid.
        /// </summary>
        public static ProjectInfo SelectProjectInfo(Guid? projectId, Guid instanceId, IEnumerable<ProjectInfo> candidates, Func<ProjectInfo, bool> isOpen)
        {
            // A null candidate sequence becomes an empty list, so every rule misses and the result
            // is null.
            var list = candidates?.ToList() ?? new List<ProjectInfo>();

            // Rule 1: the chaining id keys the registry entry.
            var byChaining = list.FirstOrDefault(p => p.LibraryUuid == instanceId);
            if (byChaining != null)
            {
                return byChaining;
            }

            // Rule 2: identity follows the project-uuid block.
            var byProject = SelectByProjectUuid(projectId, list, isOpen);
            if (byProject != null)
            {
                return byProject;
            }

            // Rule 3: fall back to treating the chaining id as a project uuid.
            return SelectByProjectUuid(instanceId, list, isOpen);
        }

        private static ProjectInfo SelectByProjectUuid(Guid? projectId, IReadOnlyCollection<ProjectInfo> all, Func<ProjectInfo, bool> isOpen)
        {
            // Null and Guid.Empty both mean no project block, so this rule is skipped for them.
            if (projectId == null || projectId.Value == Guid.Empty)
            {
                return null;
            }

            var id = projectId.Value;
            var matching = all.Where(p => p.ProjectUuid == id).ToList();
            if (matching.Count == 0)
            {
                return null;
            }

            // The first open entry in candidate order wins. Without one, or when isOpen is null,
            // the entry with the latest LastOpened wins; the sort is stable, so ties keep
            // candidate order.
            return matching.FirstOrDefault(p => isOpen != null && isOpen(p))
                   ?? matching.OrderByDescending(p => p.LastOpened).First();
        }
    }

    /// <summary>
    /// Filled only by the parse helpers; a default instance has IsValid false and every id empty.
    /// </summary>
    public readonly struct AtlasDeepLinkInfo
    {
        public bool IsValid { get; init; }
        /// <summary>
        /// Project uuid from the leading uuid block, when present
        /// ("&lt;projectUuid&gt;/&lt;chainingId&gt;/..."). Null on links that carry only the
        /// chaining id.
        /// </summary>
        public Guid? ProjectId { get; init; }
        /// <summary>
        /// Chaining (library) id.
        /// </summary>
        public Guid InstanceId { get; init; }
        /// <summary>
        /// Project for bare project links and Quotation for both quotation and range links;
        /// otherwise the type named by the entity segment.
        /// </summary>
        public DeepLinkEntityType EntityType { get; init; }
        public Guid EntityId { get; init; }
        /// <summary>
        /// Set only on quotation and range links, to Memo or Document, and null otherwise.
        /// </summary>
        public DeepLinkEntityType? SourceType { get; init; }
        public Guid SourceId { get; init; }
        public Guid QuotationId { get; init; }
        /// <summary>
        /// Set only by the range form, from the "start-end" token; null on every other link.
        /// </summary>
        public int? RangeStart { get; init; }
        public int? RangeEnd { get; init; }
        /// <summary>
        /// True for stored quotations and for document ranges alike; RangeStart tells the two
        /// apart.
        /// </summary>
        public bool IsQuotationOrRange => EntityType == DeepLinkEntityType.Quotation;
    }
}
