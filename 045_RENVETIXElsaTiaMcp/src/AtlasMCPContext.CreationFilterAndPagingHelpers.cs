/*
 * Private helpers for the partial AtlasMCPContext adapter, grouped into three jobs. The first
 * group turns request values into ATLAS.ti model calls: entity-type names, folder paths that are
 * created on demand, new memos, comments, quotations from character ranges, and memo-group
 * membership. These run as actions inside the caller's work unit. The second group filters
 * entities by name, folder prefix or group, sorts lists by a chosen string key and slices them
 * into pages. The third builds a quotation location from a QuotationRangeDto, reading different
 * DTO fields depending on the source's media type.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using QuotationLocationExtensions = RENVETIX.ElsaTia.Model.QuotationLocation.Extensions;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Mcp
{
    // ─── Adapter: maps ATLAS.ti models to MCP contracts ──────────────────
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        // EntityType helper methods.
        private EntityType? DetermineEntityType(string entityTypeName)
        {
            // The name is lowercased, and singular and plural forms are both accepted. All four
            // group kinds map to EntityType.Group, so the result does not say which kind of group
            // was named. For example, "Code-Groups" becomes "code-groups" and gives Group. Unknown
            // names give null.
            return entityTypeName.ToLower() switch
            {
                "document" or "documents" => EntityType.Document,
                "document-group" or "document-groups" => EntityType.Group,
                "memo" or "memos" => EntityType.Memo,
                "memo-group" or "memo-groups" => EntityType.Group,
                "code" or "codes" => EntityType.Code,
                "code-group" or "code-groups" => EntityType.Group,
                "quotation" or "quotations" => EntityType.Quotation,
                "network" or "networks" => EntityType.Network,
                "network-group" or "network-groups" => EntityType.Group,
                _ => null
            };
        }

        // Determine folder for entity creation.
        private Folder? DetermineFolder(string? parentFolderPath, ProjectSession session, WorkUnit workUnit, EntityType? entityType)
        {
            // Only documents, memos, codes and networks have a root folder, and codes use the
            // project's TagFolder. Group, Quotation and null types get a null root.
            Folder? rootFolder = entityType switch
            {
                EntityType.Document => session.Project?.DocumentFolder,
                EntityType.Memo => session.Project?.MemoFolder,
                EntityType.Code => session.Project?.TagFolder,
                EntityType.Network => session.Project?.NetworkFolder,
                _ => null
            };
            // A missing root, from an unsupported type or a null Project, returns null before the
            // path is read, so no folders are created.
            if (rootFolder == null)
            {
                return null;
            }
            // A null or empty path places the entity directly in the root folder.
            if (string.IsNullOrEmpty(parentFolderPath))
            {
                return rootFolder;
            }
            // Both '/' and '\' separate levels, and empty segments are dropped, so "A//B\C"
            // becomes ["A","B","C"]. Segments made only of spaces survive the split and are
            // skipped one level down.
            string[] parts = parentFolderPath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            return GetOrCreateFolder(session, workUnit, rootFolder, parts);
        }

        /// <summary>
        /// Gets or creates the deepest subfolder of <paramref name="rootFolder"/>
        /// addressed by <paramref name="pathParts"/>, creating any missing
        /// levels along the way.
        ///
        /// Each iteration resolves (or creates) one level via
        /// <see cref="GetOrCreateFolderHelper"/>, threading the previous
        /// result into the next call as its parent.
        /// </summary>
        private Folder GetOrCreateFolder(ProjectSession session, WorkUnit workUnit, Folder rootFolder, string[] pathParts)
        {
            Folder current = rootFolder;
            foreach (string part in pathParts)
            {
                if (string.IsNullOrWhiteSpace(part))
                {
                    continue;
                }
                // Each new level takes the ContentType of its parent, so every nested folder keeps
                // the root's content type. For ["A","B"], A is resolved under the root, then B
                // under A.
                current = GetOrCreateFolderHelper.GetOrCreateFolder(session, part, current.ContentType, current);
            }
            return current;
        }

        // Create memo with content.
        private Memo CreateMemo(ProjectUiSession session, AsyncWorkUnit wu, Folder? parent, string memoName, string content)
        {
            // The session is cast to ProjectSession to reach the project. The memo type chosen is
            // the one whose Id equals MemoType.MemoTypeIdForMemo.
            MemoType memoType = ((ProjectSession)session).Project.MemoTypes.FirstOrDefault(mt => mt.Id == MemoType.MemoTypeIdForMemo)!;
            // The content is wrapped as plain text. A null parent is passed through to the action
            // as is.
            var action = new CreateMemoAction(memoName, session, memoType, new PlainTextContents(content), parent);
            // The memo is created inside the given work unit, and the action's result is returned
            // to the caller.
            return action.Execute(wu);
        }

        // Add quotations to memo using text locations. Every text quotation is
        // created with an explicit ITextualContentIterator limited to its location.
        private void AddQuotationsToMemo(ProjectUiSession session, AsyncWorkUnit wu, Memo memo, QuotationRangeDto[] quotations)
        {
            // Quotations are created on the memo's active layer. Without one, the method returns
            // quietly and adds nothing.
            Layer? memoLayer = memo.ActiveLayer();
            if (memoLayer == null)
            {
                return;
            }

            // The memo's medium is loaded as a text document so that character ranges can be
            // turned into text locations. If it cannot be loaded, nothing is added.
            Document? memoDocument = GetTextDocument(session, memo.Medium);
            if (memoDocument == null)
            {
                return;
            }

            foreach (QuotationRangeDto quotation in quotations)
            {
                // Null entries and ranges missing either Start or End are skipped, and the
                // remaining ranges are still processed.
                if (quotation == null || !quotation.Start.HasValue || !quotation.End.HasValue)
                {
                    continue;
                }

                // Each range has its own try block. A failure is logged and the loop moves on, so
                // one bad range does not stop the others, and nothing is rethrown.
                try
                {
                    // A range that cannot be mapped to a text location yields null and is skipped
                    // without logging.
                    ITextLocation? textLocation = QuotationLocationExtensions.TextLocationForNaturalRange(memoDocument, Range.StartEnd(quotation.Start.Value, quotation.End.Value));
                    if (textLocation == null)
                    {
                        continue;
                    }
                    var textualContentIteratorParams = new TextualContentIteratorService.Parameters {
                        Medium = memo.Medium,
                        LimitingLocation = textLocation
                    };
                    // The call blocks on the service result to get an iterator limited to this
                    // quotation's location.
                    ITextualContentIterator iterator = TextualContentIteratorService.Execute(session, textualContentIteratorParams).Result;
                    var action = new CreateQuotationAction(
                        session,
                        memoLayer,
                        textLocation,
                        iterator);
                    // The created quotation is not collected here, unlike AddQuotationsToDocument,
                    // which returns references to what it created.
                    action.Execute(wu);
                }
                catch (Exception ex)
                {
                    _log?.Invoke($"CreateMemoAsync: failed to create quotation for range {quotation.Start}-{quotation.End}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Uses the same per-range steps as AddQuotationsToMemo, applied to the document's active
        /// layer, and returns a reference for each quotation actually created. It returns an empty
        /// list when ranges is null or empty, when there is no active layer, or when the text
        /// cannot be loaded.
        /// </summary>
        private List<EntityRefDto> AddQuotationsToDocument(
            ProjectUiSession session,
            AsyncWorkUnit wu,
            RENVETIX.ElsaTia.Model.CoreModel.Document document,
            QuotationRangeDto[] ranges)
        {
            var created = new List<EntityRefDto>();
            if (ranges == null || ranges.Length == 0)
            {
                return created;
            }

            Layer? layer = document.ActiveLayer();
            if (layer == null)
            {
                return created;
            }

            Document? textDocument = GetTextDocument(session, document.Medium);
            if (textDocument == null)
            {
                return created;
            }

            foreach (QuotationRangeDto quotation in ranges)
            {
                if (quotation == null || !quotation.Start.HasValue || !quotation.End.HasValue)
                {
                    continue;
                }

                try
                {
                    ITextLocation? textLocation = QuotationLocationExtensions.TextLocationForNaturalRange(textDocument, Range.StartEnd(quotation.Start.Value, quotation.End.Value));
                    if (textLocation == null)
                    {
                        continue;
                    }
                    var textualContentIteratorParams = new TextualContentIteratorService.Parameters {
                        Medium = document.Medium,
                        LimitingLocation = textLocation
                    };
                    ITextualContentIterator iterator = TextualContentIteratorService.Execute(session, textualContentIteratorParams).Result;
                    Quotation? quotationEntity = new CreateQuotationAction(
                        session,
                        layer,
                        textLocation,
                        iterator)
                        .Execute(wu);
                    // Only non-null results are recorded. A null quotation name becomes an empty
                    // string.
                    if (quotationEntity != null)
                    {
                        created.Add(new EntityRefDto
                        {
                            Id = quotationEntity.Id.ToString(),
                            Name = quotationEntity.Name ?? string.Empty
                        });
                    }
                }
                catch (Exception ex)
                {
                    _log?.Invoke($"CreateTextDocumentAsync: failed to create quotation for range {quotation.Start}-{quotation.End}: {ex.Message}");
                }
            }

            return created;
        }

        // Add comment to entity.
        private void AddCommentToEntity(Entity entity, string commentText, ProjectSession session, WorkUnit workUnit)
        {
            // A null entity or an empty text makes the call a no-op, so no empty comment is ever
            // created.
            if (entity == null || string.IsNullOrEmpty(commentText))
            {
                return;
            }
            var commentContents = new PlainTextContents(commentText);
            var addCommentAction = new AddCommentAction(session, entity, commentContents);
            addCommentAction.Execute(workUnit);
        }

        // Add memo to memo groups by GUID string.
        private List<EntityRefDto> AddGroupsToMemo(ProjectSession session, WorkUnit wu, Memo createdMemo, string[] groupIds)
        {
            // The result lists only the groups the memo was really added to, so callers can
            // compare it with the requested ids.
            List<EntityRefDto> added = new();
            foreach (string gid in groupIds)
            {
                // Ids that are not valid GUIDs are skipped without any error.
                if (!Guid.TryParse(gid, out Guid memoGroupId))
                {
                    continue;
                }
                MemoGroup? memoGroup = session.Project.MemoGroups.FirstOrDefault(g => g.Id == memoGroupId);
                // The group must exist, must not be smart and must hold memos. Any other group is
                // skipped.
                if (memoGroup == null || memoGroup.IsSmart || memoGroup.EntryType != EntityType.Memo)
                {
                    continue;
                }
                var action = new AddMemosToMemoGroupAction(session, memoGroup)
                {
                    Items = new List<Memo> { createdMemo }
                };
                // An action that reports itself invalid for this work unit is skipped rather than
                // executed, and it is left out of the result.
                if (!action.IsValid(wu))
                {
                    continue;
                }
                action.Execute(wu);
                added.Add(new EntityRefDto
                {
                    Id = memoGroup.Id.ToString(),
                    Name = memoGroup.Name ?? string.Empty
                });
            }
            return added;
        }

        /// <summary>
        /// Always returns a FileWorkItem, passing the linked flag and the preferred name through
        /// unchanged.
        /// </summary>
        private static LocationWorkItem BuildWorkItem(string path, bool linked, string? preferredName)
        {
            return new FileWorkItem(path, linked, preferredName);
        }

        /// <summary>
        /// Any type not listed falls back to "text".
        /// </summary>
        private static string MapDocumentType(MediaContentType type)
        {
            return type switch
            {
                MediaContentType.Text => "text",
                MediaContentType.Pdf => "pdf",
                MediaContentType.Audio => "audio",
                MediaContentType.Video => "video",
                MediaContentType.Image => "image",
                _ => "text"
            };
        }

        /// <summary>
        /// Only audio and video get a name. Every other type gives an empty string, which callers
        /// can test for.
        /// </summary>
        private static string MapMediaType(MediaContentType type)
        {
            return type switch
            {
                MediaContentType.Audio => "audio",
                MediaContentType.Video => "video",
                _ => string.Empty
            };
        }

        private static bool IsAudioOrVideoExtension(string ext)
        {
            // Null becomes empty, and the value is trimmed and lowercased, so " .MP4 " is true.
            // The leading dot is required, so "mp4" is false.
            return (ext ?? string.Empty).Trim().ToLowerInvariant() switch
            {
                ".mp3" or ".wav" or ".mov" or ".mkv" or ".wmv" or ".m4v" or ".m4a"
                or ".wma" or ".aac" or ".ogg" or ".mp4" or ".avi" or ".flac" or ".aiff" or ".webm" => true,
                _ => false
            };
        }

        private static bool IsTranscriptExtension(string ext)
        {
            // Uses the same normalisation as IsAudioOrVideoExtension, so null or unknown
            // extensions return false.
            string lower = (ext ?? string.Empty).Trim().ToLowerInvariant();
            return lower is ".vtt" or ".srt" or ".txt" or ".doc" or ".docx" or ".rtf";
        }

        /// <summary>
        /// The logger is passed in as a parameter because a static method cannot reach instance
        /// members.
        /// </summary>
        private static string GetEntityComment(Entity entity, ProjectSession session, Action<string>? _log)
        {
            Document? commentDoc = null;
            try
            {
                // An entity with no comment gives an empty string. Load failures are logged with
                // the comment's id, and the method still returns an empty string rather than
                // throwing.
                if (entity.Comment != null)
                {
                    commentDoc = GetTextDocument(session, entity.Comment.Medium);
                }
            }
            catch (Exception ex)
            {
                _log?.Invoke($"GetEntityComment: failed to load comment {entity.Comment?.Id} content: {ex.Message}");
            }
            return commentDoc?.Text ?? string.Empty;
        }

        private static bool MatchesNameFilter(string? entityName, string? nameFilter)
        {
            // An empty filter matches everything. Otherwise the test is a case-insensitive
            // substring match, so "inter" matches "Interview 3".
            if (string.IsNullOrEmpty(nameFilter))
            {
                return true;
            }
            // Treat a null name as no match when a filter is set.
            return entityName != null && entityName.IndexOf(nameFilter, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// A filter matches any path that begins with the same characters, ignoring case, so
        /// "/Data" matches "/Data/2" and also "/Database". An empty path never matches a set
        /// filter.
        /// </summary>
        private static bool MatchesFolderFilter(string? folderPath, string? folderFilter)
        {
            if (string.IsNullOrEmpty(folderFilter))
            {
                return true;
            }
            if (string.IsNullOrEmpty(folderPath))
            {
                return false;
            }
            return folderPath.StartsWith(folderFilter, StringComparison.OrdinalIgnoreCase);
        }

        // Match a GUID string against the given groups and test membership
        // through IEntityGroup.Contains.
        private static bool MatchesGroupFilter(Entity entity, string? groupId, IEnumerable<Group>? groups)
        {
            // An empty groupId means no filter. An unparsable id or a null group list rejects the
            // entity.
            if (string.IsNullOrEmpty(groupId))
            {
                return true;
            }
            if (!Guid.TryParse(groupId, out Guid groupGuid))
            {
                return false;
            }
            if (groups == null)
            {
                return false;
            }
            // The first group with the matching id decides the result. If that group is not an
            // IEntityGroup, the entity does not match.
            foreach (Group group in groups)
            {
                if (group.Id != groupGuid)
                {
                    continue;
                }
                IEntityGroup? entityGroup = group as IEntityGroup;
                return entityGroup != null && entityGroup.Contains(entity);
            }
            return false;
        }

        // Test codeIdStr against the members of a tag group via the TagGroup's
        // AllEntries enumeration.
        private static bool CodeBelongsToGroup(Project project, string codeIdStr, string groupId)
        {
            // Both strings must parse as GUIDs, otherwise the code is treated as not belonging.
            if (!Guid.TryParse(codeIdStr, out Guid codeId))
            {
                return false;
            }
            if (!Guid.TryParse(groupId, out Guid groupGuid))
            {
                return false;
            }
            foreach (TagGroup tg in project.TagGroups)
            {
                if (tg.Id != groupGuid)
                {
                    continue;
                }
                // Membership is read from the first tag group with the matching id, through its
                // AllEntries.
                return tg.AllEntries.Any(t => t.Id == codeId);
            }
            return false;
        }

        /// <summary>
        /// Sorts the list in place. A non-empty sortBy found in selectors picks that key; a missing
        /// or unknown sortBy uses defaultKey. Only "desc", in any case, sorts descending; any other
        /// value sorts ascending.
        /// </summary>
        private static void SortList<T>(
            List<T> list,
            string? sortBy,
            string? sortOrder,
            Func<T, string> defaultKey,
            Func<T, string> tiebreaker,
            IReadOnlyDictionary<string, Func<T, string>>? selectors = null)
        {
            Func<T, string> keySelector = defaultKey;
            if (selectors != null && !string.IsNullOrEmpty(sortBy) && selectors.TryGetValue(sortBy, out Func<T, string>? custom))
            {
                keySelector = custom;
            }
            bool descending = string.Equals(sortOrder, "desc", StringComparison.OrdinalIgnoreCase);
            list.Sort((a, b) =>
            {
                // The primary key is compared ignoring case, and the tiebreaker is compared
                // ordinally.
                int primary = string.Compare(keySelector(a), keySelector(b), StringComparison.OrdinalIgnoreCase);
                if (primary == 0)
                {
                    // Tie-break for deterministic ordering.
                    primary = string.Compare(tiebreaker(a), tiebreaker(b), StringComparison.Ordinal);
                }
                // The whole result is negated, so descending order reverses the tiebreaker as
                // well. Equal keys with ids "a" and "b" give b before a.
                return descending ? -primary : primary;
            });
        }

        private static PaginatedResult<T> Paginate<T>(List<T> all, int offset, int limit)
        {
            // Negative offset and limit are clamped to zero. TotalCount always reports the full
            // list size. With 10 items, offset 8 and limit 5, end is min(13, 10) = 10, giving
            // items 8 and 9. An offset past the end, or a limit of 0, gives an empty page.
            int safeOffset = Math.Max(offset, 0);
            int safeLimit = Math.Max(limit, 0);
            var slice = new List<T>();
            int end = Math.Min(safeOffset + safeLimit, all.Count);
            for (int i = safeOffset; i < end; i++)
            {
                slice.Add(all[i]);
            }
            return new PaginatedResult<T>
            {
                Items = slice,
                TotalCount = all.Count
            };
        }

        /// <summary>
        /// Lazily yields quotations from every layer of the source, not only the active one.
        /// </summary>
        private static IEnumerable<Quotation> GetQuotationsFromSource(Source source)
        {
            // Quotations live on the layers of the source.
            foreach (Layer layer in source.Layers)
            {
                foreach (Quotation q in layer.Quotations)
                {
                    yield return q;
                }
            }
        }

        // Project-wide enumeration of all quotations.
        private static IEnumerable<Quotation> GetAllProjectQuotations(RENVETIX.ElsaTia.Model.CoreModel.Project project) => ((IQueryContext<Quotation>)project).AllQueryElements;

        /// <summary>
        /// Counts only the active layer, and gives 0 when there is none, so the count can differ
        /// from what GetQuotationsFromSource enumerates.
        /// </summary>
        private static int CountQuotationsInSource(Source source) => source.ActiveLayer()?.Quotations.Count ?? 0;

        /// <summary>
        /// A null document or an unknown duration gives 0.0. Otherwise the result is the duration
        /// in milliseconds.
        /// </summary>
        private static double GetMediaDurationMs(RENVETIX.ElsaTia.Model.CoreModel.Document document, ProjectSession session)
        {
            if (document == null)
            {
                return 0.0;
            }
            PresentationInfo? info = PresentationInfoServices.GetPresentationInfo(document, session);
            if (info?.Duration == null)
            {
                return 0.0;
            }
            return info.Duration.Value.TimeSpan.TotalMilliseconds;
        }

        /// <summary>
        /// Picks which DTO fields to read from the source's media type. Text uses Start/End. PDF
        /// uses Start/End, or else X/Y/Width/Height/Page. Audio and video use StartMs/EndMs. Image
        /// uses X/Y/Width/Height, camera uses Longitude/Latitude, and survey uses
        /// Row/Column/Start/End.
        /// </summary>
        private ILocation? BuildQuotationLocation(ProjectSession session, Source source, QuotationRangeDto location)
        {
            int startMs = 0;
            int endMs = 0;
            switch (source.Medium?.MediaType)
            {
                case MediaContentType.Text:
                {
                    Document? tDoc = GetTextDocument(session, source.Medium);
                    // Returns null when the text cannot be loaded or the range cannot be mapped.
                    return tDoc == null ? null : QuotationLocationExtensions.TextLocationForNaturalRange(tDoc, Range.StartEnd(location.Start!.Value, location.End!.Value));
                }
                case MediaContentType.Pdf:
                {
                    // Without a character range the location is a graphic area on a page.
                    if (!location.Start.HasValue || !location.End.HasValue)
                    {
                        // When none of the four graphic fields is set, there is no location.
                        // Otherwise the page defaults to 1 and the corners are computed: x=10,
                        // y=20, width=30, height=40 gives (10,20) to (40,60).
                        if (!location.X.HasValue && !location.Y.HasValue && !location.Width.HasValue && !location.Height.HasValue)
                        {
                            return null;
                        }
                        double x = location.X!.Value;
                        double y = location.Y!.Value;
                        return new PDFGraphicLocation(location.Page ?? 1, x, y, x + location.Width!.Value, y + location.Height!.Value);
                    }

                    CompactPdfDocumentWithLocations? pdfDoc = GetPdfModel(session, source.Medium);
                    if (pdfDoc == null)
                    {
                        return null;
                    }
                    // The bounds are ordered first so reversed ranges work: 50,20 becomes 20,50.
                    // Each bound is then resolved to a page and an offset, and a failure on either
                    // side gives null.
                    int start = Math.Min(location.Start.Value, location.End.Value);
                    int end = Math.Max(location.Start.Value, location.End.Value);
                    if (!pdfDoc.TryResolveContentStartOffset(start, out int startPage, out int startOffset) ||
                        !pdfDoc.TryResolveContentEndOffset(end, out int endPage, out int endOffset))
                    {
                        return null;
                    }
                    return pdfDoc.CreateTextLocation(startPage, startOffset, endPage, endOffset, validate: true);
                }
                case MediaContentType.Audio:
                    startMs = location.StartMs!.Value;
                    endMs = location.EndMs!.Value;
                    // Reversed times are swapped, so 5000,2000 becomes 2000,5000.
                    if (startMs > endMs)
                    {
                        (startMs, endMs) = (endMs, startMs);
                    }
                    return new MultimediaLocation(startMs, endMs);
                case MediaContentType.Video:
                    startMs = location.StartMs!.Value;
                    endMs = location.EndMs!.Value;
                    // The same swap as for audio, so video ranges may also be given in either
                    // order.
                    if (startMs > endMs)
                    {
                        (startMs, endMs) = (endMs, startMs);
                    }
                    return new MultimediaLocation(startMs, endMs);
                case MediaContentType.Image:
                    // Coordinates are rounded to integers. Unlike the PDF branch, width and height
                    // are passed as sizes, not as a second corner.
                    return new GraphicLocation(
                        (int)Math.Round(location.X!.Value),
                        (int)Math.Round(location.Y!.Value),
                        (int)Math.Round(location.Width!.Value),
                        (int)Math.Round(location.Height!.Value));
                case MediaContentType.Camera:
                {
                    // Coordinates are rounded to four decimals and stored as floats, for example
                    // 13.404954 becomes 13.405. Altitude and the remaining values are zero, with
                    // ClampToGround.
                    float longitude = (float)Math.Round(location.Longitude!.Value, 4);
                    float latitude = (float)Math.Round(location.Latitude!.Value, 4);
                    return new CameraLocation(longitude, latitude, 0f, AltitudeMode.ClampToGround, 0f, 0f, 0f);
                }
                case MediaContentType.Survey:
                {
                    // A survey location addresses a table cell by row and column
                    // plus a character range within that cell.
                    SurveyTable? table = GetSurveyTable(session, source as RENVETIX.ElsaTia.Model.CoreModel.Document);
                    if (table == null)
                    {
                        return null;
                    }
                    // When the cell address cannot be resolved, the error text is discarded and
                    // null is returned.
                    if (!SurveyQuotationAddress.Resolve(table, location.Row!.Value, location.Column!.Value, location.Start!.Value, location.End!.Value, out SurveyCellTextRange? cell, out string? error))
                    {
                        return null;
                    }
                    return new SurveyLocation(cell!.Row, cell.Column, cell.Start, cell.End);
                }
            }
            // Reached for a null medium or any media type with no case above.
            return null;
        }
    }
}
