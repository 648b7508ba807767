/*
 * Checks that a requested quotation location fits the media type of its document, applies codes to
 * a quotation, maps codes, quotations and groups to MCP transfer objects with deep-link URLs, and
 * builds failure responses. ValidateLocation is the entry for location checks: it returns null
 * when the location is acceptable, otherwise a failing CreateQuotationResponse. It hands PDF text
 * ranges to ValidatePdfTextLocation and survey locations to ValidateSurveyLocation. CollectCodes
 * walks a folder tree and converts each listed code through ToCodeListItemDto, which relies on
 * CreateUrl and GetTagFolderPath. Each failure factory sets Status to "failure" and fills every
 * other string with an empty string and every list with a new empty list.
 */
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Project = RENVETIX.ElsaTia.Model.CoreModel.Project;
using FontFamily = System.Windows.Media.FontFamily;

namespace RENVETIX.ElsaTia.Mcp
{
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        /// <summary>
        /// Validates that a location's coordinates suit the type of its document.
        /// </summary>
        private CreateQuotationResponse? ValidateLocation(ProjectUiSession session, Source source, QuotationRangeDto location)
        {
            // These flags are set only in the PDF, text and graphic branches. For PDF both are
            // computed, so that a text range wins over an area when a request carries both.
            bool hasTextRange = false;
            bool hasAreaRange = false;
            // A "survey" kind is rejected early on any non-survey document. No other Kind value is
            // checked here: the switch on the media type alone decides which fields must be
            // present.
            if (location.Kind == "survey")
            {
                if (source.Medium?.MediaType != MediaContentType.Survey)
                {
                    return CreateFailingCreateQuotationResponse("invalid_location", "A survey location is only valid on a survey document.");
                }
            }

            // A source without a Medium, or with a media type that no case lists, falls through
            // every case and reaches the final return null, so its location is accepted.
            switch (source.Medium?.MediaType)
            {
                case MediaContentType.TextMarkup:
                    // Text documents need both offsets. Their values are not range-checked in this
                    // method.
                    hasTextRange = location.Start != null && location.End != null;
                    if (!hasTextRange)
                    {
                        return CreateFailingCreateQuotationResponse("invalid_location",
                             "Start and End are required for text document quotations.");
                    }
                    break;
                case MediaContentType.Pdf:
                    hasTextRange = location.Start != null && location.End != null;
                    // The "is double" pattern on a nullable double succeeds only when it holds a
                    // value. For example, X=10, Y=20, Width=null, Height=5 gives false.
                    hasAreaRange = location.X is double && location.Y is double && location.Width is double && location.Height is double;
                    if (!hasTextRange && !hasAreaRange)
                    {
                        return CreateFailingCreateQuotationResponse("invalid_location",
                             "Start and End or an area are required for PDF text quotations.");
                    }
                    // When both a text range and an area are present, only the text range is
                    // validated. An area on its own passes with no bounds check against the page.
                    if (hasTextRange)
                    {
                        return ValidatePdfTextLocation(session, source, location);
                    }
                    break;
                case MediaContentType.Graphic:
                    // Graphic quotations need all four area values. Their sizes and positions are
                    // accepted as given.
                    hasAreaRange = location.X is double && location.Y is double && location.Width is double && location.Height is double;
                    if (!hasAreaRange)
                    {
                        return CreateFailingCreateQuotationResponse("invalid_location",
                             "An area are required for graphic quotations.");
                    }
                    break;
                // Audio needs both millisecond bounds before any range check, which is why the
                // later comparisons never see null.
                case MediaContentType.Sound:
                    if (location.StartMs == null || location.EndMs == null)
                    {
                        return CreateFailingCreateQuotationResponse("invalid_location",
                             "Start and End are required for audio quotations.");
                    }

                    // The duration check runs only when the source is a Document. Any other Source
                    // with non-null bounds passes unchecked.
                    if (source is Document audioDocument)
                    {
                        double durationMs = GetMediaDurationMs(audioDocument, session);
                        // The bounds are inclusive of the duration. With a duration of 60000,
                        // StartMs 59000 and EndMs 60000 pass, while EndMs 60001 or StartMs -1
                        // fails.
                        if (location.StartMs < 0 || location.EndMs < 0
                             || (location.StartMs > durationMs || location.EndMs > durationMs))
                        {
                            return CreateFailingCreateQuotationResponse("invalid_location",
                                 "StartMs or EndMs is outside the media duration.");
                        }
                    }
                    break;
                // Video follows the same rules as audio: both bounds must be present, and for a
                // Document each must lie between 0 and the media duration inclusive.
                case MediaContentType.Video:
                    if (location.StartMs == null || location.EndMs == null)
                    {
                        return CreateFailingCreateQuotationResponse("invalid_location",
                             "Start and End are required for video quotations.");
                    }

                    if (source is Document videoDocument)
                    {
                        double durationMs = GetMediaDurationMs(videoDocument, session);
                        if (location.StartMs < 0 || location.EndMs < 0
                             || (location.StartMs > durationMs || location.EndMs > durationMs))
                        {
                            return CreateFailingCreateQuotationResponse("invalid_location",
                                 "StartMs or EndMs is outside the media duration.");
                        }
                    }
                    break;

                // Geo quotations need only both coordinates to be present. Their values are not
                // range-checked.
                case MediaContentType.Geo:
                    if (location.Latitude == null || location.Longitude == null)
                    {
                        return CreateFailingCreateQuotationResponse("invalid_location",
                                 "Latitude and Longitude are required for geo quotations.");
                    }
                    break;

                // Survey validation returns its own result directly instead of breaking, because
                // it needs the parsed table to check the location.
                case MediaContentType.Survey:
                    return ValidateSurveyLocation(session, source, location);
            }

            // Null signals success. Callers treat any non-null response as the failure to return
            // to the client.
            return null;
        }

        /// <summary>
        /// Validates character offsets into the text of a PDF document against its page model.
        /// </summary>
        private CreateQuotationResponse? ValidatePdfTextLocation(ProjectUiSession session, Source source, QuotationRangeDto location)
        {
            // A null page model means the PDF structure could not be read, so text offsets cannot
            // be mapped to pages.
            CompactPdfDocumentWithLocations? pages = GetPdfModel(session, source.Medium);
            if (pages is null)
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                     "The page model of this PDF document could not be read, so a text offset cannot be resolved to a page.");
            }

            // A PDF without extractable text has length 0. Every offset would be out of range, so
            // the message points to area quotations instead.
            int contentLength = pages.GetContentLength();
            if (contentLength == 0)
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                     "This PDF document carries no extractable text, so it cannot hold a text quotation. Quote an area of it instead.");
            }

            // The .Value reads rely on ValidateLocation calling this only when both Start and End
            // are present. Min and Max make the range order-independent: Start 50 with End 10
            // becomes start 10 and end 50.
            int start = Math.Min(location.Start.Value, location.End.Value);
            int end = Math.Max(location.Start.Value, location.End.Value);
            // End is an inclusive offset. With contentLength 100, offsets 0 to 99 are valid and an
            // end of 100 is rejected.
            if (start < 0 || end >= contentLength)
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                     $"Start and End must be character offsets into the document text returned by get_document_content, which is {contentLength} characters long. Valid offsets are 0 to {contentLength - 1}.");
            }

            // Only whether the offset resolves matters here, so the page and position outputs are
            // discarded. By its message, a start that lands on a page-separating line break fails.
            if (!pages.TryResolveContentStartOffset(start, out _, out _))
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                     $"Start ({start}) falls on one of the line breaks the document text carries between pages, so it names no character. Move it to the first character of the page the quotation should start on.");
            }

            // The end offset is resolved separately from the start, so each side gets its own
            // message.
            if (!pages.TryResolveContentEndOffset(end, out _, out _))
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                     $"End ({end}) names no character of the document text.");
            }

            return null;
        }

        /// <summary>
        /// Validates a survey location: row and column are table coordinates and start and end character
        /// offsets into the text of the cell they name.
        /// </summary>
        private CreateQuotationResponse? ValidateSurveyLocation(ProjectUiSession session, Source source, QuotationRangeDto location)
        {
            // Survey tables are read from a Document, so any other Source kind is rejected before
            // the request fields are checked.
            if (source is not Document document)
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                    "A survey location is only valid on a survey document.");
            }

            // Row, Column, Start and End are checked on their own first, so a malformed request
            // fails without loading the table. The reason text is passed through unchanged.
            if (!SurveyQuotationAddress.ValidateRequest(location.Row, location.Column, location.Start, location.End, out string reason))
            {
                return CreateFailingCreateQuotationResponse("invalid_location", reason);
            }

            // A null table means the survey content could not be read. A missing document name
            // becomes an empty string in the message.
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable? table = GetSurveyTable(session, document);
            if (table is null)
            {
                return CreateFailingCreateQuotationResponse("invalid_location",
                    SurveyQuotationAddress.UnreadableContentError(document.Name ?? string.Empty));
            }

            // The .Value reads assume ValidateRequest has already rejected any missing Row,
            // Column, Start or End. Resolve then checks that the cell exists and that the offsets
            // fit its text. The resolved address is discarded because only validity is needed
            // here.
            if (!SurveyQuotationAddress.Resolve(table, location.Row.Value, location.Column.Value,
                    location.Start.Value, location.End.Value, out _, out string failure))
            {
                return CreateFailingCreateQuotationResponse("invalid_location", failure);
            }

            return null;
        }

        /// <summary>
        /// Returns true for the kinds "text", "pdf_text" and "pdftext". When Kind is null or empty,
        /// it returns true only if both Start and End have values. Any other kind, such as
        /// "survey", returns false even with offsets set.
        /// </summary>
        private bool DoesLocationRefersTextlocation(QuotationRangeDto location)
        {
            if (location.Kind == "text" || location.Kind == "pdf_text" || location.Kind == "pdftext")
            {
                return true;
            }
            else
            {
                if (string.IsNullOrEmpty(location.Kind))
                {
                    if (location.Start.HasValue)
                    {
                        if (location.End.HasValue){
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves code ids to project tags and codes the quotation with all of them in one
        /// action. It returns the ids that failed to parse as a GUID or matched no tag. Null or
        /// empty entries are skipped without being reported.
        /// </summary>
        private ICollection<string> ApplyCodesToQuotation(ProjectSession session, WorkUnit workUnit, Quotation quotation, IEnumerable<string> codes)
        {
            List<string> invalidCodeIds = new List<string>();
            // A null list returns the empty list, so callers can always iterate the result.
            if (codes == null)
            {
                return invalidCodeIds;
            }

            List<Tag> resolvedTags = new();
            foreach (string codeId in codes)
            {
                if (string.IsNullOrEmpty(codeId))
                {
                    continue;
                }

                // Ids that are not GUIDs are reported back rather than throwing, so one bad id
                // does not stop the others.
                if (!Guid.TryParse(codeId, out Guid codeGuid))
                {
                    invalidCodeIds.Add(codeId);
                    continue;
                }

                // A linear search over every project tag runs for each id. An id that appears
                // twice resolves twice and is added twice.
                Tag? tag = session.Project.Tags.FirstOrDefault(t => t.Id == codeGuid);
                if (tag == null)
                {
                    invalidCodeIds.Add(codeId);
                    continue;
                }

                resolvedTags.Add(tag);
            }

            // When nothing resolved, no coding action is created and only the invalid ids are
            // returned.
            if (resolvedTags.Count == 0)
            {
                return invalidCodeIds;
            }

            // All resolved tags are applied in a single action on the work unit, cast to Entity as
            // the action's constructor expects.
            CreateQuotationCodingAction action = new CreateQuotationCodingAction(
                 session,
                 new List<Quotation> { quotation },
                 resolvedTags.Cast<Entity>().ToList().AsReadOnly());

            // If the action is not valid for this work unit, nothing is applied and no error is
            // raised. The caller sees only the invalid ids.
            if (action.IsValid(workUnit))
            {
                action.Execute(workUnit);
            }

            return invalidCodeIds;
        }

        /// <summary>
        /// Each media type maps to one fixed MIME type, whatever the stored file's actual format.
        /// Survey and any unlisted type get text/plain. Document.Medium is read without a null
        /// check.
        /// </summary>
        private string GetMimeType(Document document)
        {
            switch (document.Medium.MediaType)
            {
                case MediaContentType.Pdf: return "application/pdf";
                case MediaContentType.TextMarkup: return "text/plain";
                case MediaContentType.Graphic: return "image/jpeg";
                case MediaContentType.Sound: return "audio/mpeg";
                case MediaContentType.Video: return "video/mp4";
                case MediaContentType.Geo: return "application/vnd.google-earth.kml+xml";
                default: return "text/plain";
            }
        }

        /// <summary>
        /// Builds a deep link for an entity. The project id falls back to Guid.Empty when the
        /// session has no project, while CurrentLibrary is read without a null check. Unhandled
        /// cases return either "Unsupported entity type" or an empty string, depending on the
        /// branch.
        /// </summary>
        private static string CreateUrl(Entity entity, ProjectSession session)
        {
            Guid projectId = session.Project?.Id ?? Guid.Empty;
            Guid libraryId = session.CurrentLibrary.Uuid;
            switch (entity.EntityType)
            {
                case EntityType.Document:
                    return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.Document, entity.Id);
                case EntityType.Code:
                    return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.Code, entity.Id);
                case EntityType.Memo:
                    return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.Memo, entity.Id);
                case EntityType.Node:
                    return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.Node, entity.Id);
                case EntityType.Folder:
                    return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.Folder, entity.Id);
                case EntityType.Quotation:
                    if (entity is not Quotation quotation)
                    {
                        return "Unsupported entity type";
                    }

                    // A quotation whose source is not a Document is flagged as media content,
                    // which selects the URL form used by BuildQuotationUrl.
                    bool isMediaContent = quotation.Source is not Document;
                    return AtlasDeepLink.BuildQuotationUrl(projectId, libraryId, isMediaContent, quotation.Source.Id, quotation.Id);
                case EntityType.Group:
                    if (entity is not Group group)
                    {
                        return string.Empty;
                    }

                    // A group links with the group type that matches the kind of entries it holds.
                    // Groups of any other entry type yield "Unsupported entity type".
                    switch (group.EntryType)
                    {
                        case EntityType.Document:
                            return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.DocumentGroup, entity.Id);
                        case EntityType.Code:
                            return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.CodeGroup, entity.Id);
                        case EntityType.Memo:
                            return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.MemoGroup, entity.Id);
                        case EntityType.Node:
                            return AtlasDeepLink.BuildEntityUrl(projectId, libraryId, DeepLinkEntityType.NodeGroup, entity.Id);
                        default:
                            return "Unsupported entity type";
                    }
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Walks the folder depth-first in entry order, recursing into subfolders in place. Each
        /// Independent or Category code is added, followed by its direct children. Category values
        /// stored directly in a folder are skipped, so they appear only through their parent's
        /// Children.
        /// </summary>
        private static void CollectCodes(Folder folder, List<CodeListItemDto> result, string ProjectId, ProjectSession session, Action<string> log)
        {
            foreach (Entity entity in folder.Entries)
            {
                switch (entity.EntityType)
                {
                    case EntityType.Code:
                        Tag tag = (Tag)entity;
                        if (tag.EffectiveType == EffectiveType.Independent
                             || tag.EffectiveType == EffectiveType.Category)
                        {
                            result.Add(ToCodeListItemDto(tag, ProjectId, session, log));
                            // Only one level of children is added. Grandchildren, if any, are not
                            // visited.
                            foreach (Tag childTag in tag.Children)
                            {
                                result.Add(ToCodeListItemDto(childTag, ProjectId, session, log));
                            }
                        }
                        break;
                    case EntityType.Folder:
                        CollectCodes((Folder)entity, result, ProjectId, session, log);
                        break;
                }
            }
        }

        /// <summary>
        /// Walks up the parent chain until a tag with a folder is found. A category value without
        /// its own folder therefore reports its parent's folder path. The result is empty when no
        /// ancestor has a folder.
        /// </summary>
        private static string GetTagFolderPath(Tag tag)
        {
            Tag? current = tag;
            while (current is not null)
            {
                if (current.Folder is not null)
                {
                    return current.Folder.GetFullName(false);
                }

                current = current.Parent;
            }

            return string.Empty;
        }
        /// <summary>
        /// Any effective type not listed falls back to "independent".
        /// </summary>
        private static string GetCodeType(Tag tag) => tag.EffectiveType switch
        {
            EffectiveType.Independent => "independent",
            EffectiveType.Category => "category",
            EffectiveType.CategoryValue => "category_value",
            _ => "independent",
        };
        /// <summary>
        /// Builds one code list entry for a tag, including its comment, deep link, color and folder
        /// path.
        /// </summary>
        private static CodeListItemDto ToCodeListItemDto(Tag tag, string ProjectId, ProjectSession session, Action<string> log)
        {
            // The modifier is looked up only when the change log records a modification. Otherwise
            // it stays null and becomes an empty Modifier string.
            User? modifier = tag.ChangeLog.HasModification ? tag.ChangeLog?.LastModificationEntry?.Author : null;
            string comment = GetEntityComment(tag, session, log);

            var result = new CodeListItemDto
            {
                Id = tag.Id.ToString(),
                ProjectInstanceId = ProjectId,
                Name = tag.Name,
                Comment = comment,
                URL = CreateUrl(tag, session),
                Color = FormatColor(tag) ?? string.Empty,
                ColorName = AtlasMcpTools.ResolveColorName(FormatColor(tag) ?? string.Empty),
                FolderPath = GetTagFolderPath(tag),
                Groundedness = tag.Grounding,
                Creator = tag.Creator?.Name ?? string.Empty,
                CreatedAt = FormatTimestamp(tag.CreationTimestamp),
                ModifiedAt = tag.ChangeLog.HasModification ? FormatTimestamp(tag.ModificationTimestamp) : string.Empty,
                Modifier = modifier?.Name ?? string.Empty,
            IsSmart = tag.IsSmart,
            };
            // This runs after the initializer, so any field it sets replaces the value assigned
            // above.
            SetCreationAndModification(tag, result);

            // Only category values get a ParentCode reference. A category value without a parent
            // leaves it unset.
            if (tag.EffectiveType == EffectiveType.CategoryValue)
            {
                Tag? parent = tag.Parent;
                if (parent is not null)
                {
                    result.ParentCode = new EntityRefDto
                    {
                        Id = parent.Id.ToString(),
                        Name = parent.Name,
                    };
                }
            }

            return result;
        }

        /// <summary>
        /// Converts a quotation to the DTO used by the MCP layer.
        /// </summary>
        private QuotationDto ToQuotationDto(Quotation q, string ProjectId, ProjectSession session, Action<string> log)
        {
            // A quotation without a source gets an empty source name and id.
            string sourceName = q.Source?.Name ?? string.Empty;
            string sourceId = q.Source?.Id.ToString() ?? string.Empty;
            // The type is computed once and passed to both the content and the resource path
            // lookups, so all three agree.
            string type = GetQuotationType(q);
            string content = GetQuotationContent(q, type, session);

            var sourceDto = new SourceDto
            {
                Id = sourceId,
                Name = sourceName,
                URL = CreateUrl(q.Source, session),
            };
            List<EntityRefDto> codes = new List<EntityRefDto>();
            // Codes are listed in name order, and a null tag name becomes an empty string.
            foreach (Tag tag in q.IncomingCodes.OrderBy(c => c.Name))
            {
                codes.Add(new EntityRefDto
                {
                    Id = tag.Id.ToString(),
                    Name = tag.Name ?? String.Empty,
                });
            }

            QuotationDto result = new QuotationDto()
            {
                Id = q.Id.ToString(),
                ProjectInstanceId = ProjectId,
                Name = q.DisplayName,
                Comment = GetEntityComment(q, session, log),
                URL = CreateUrl(q, session),
                Source = sourceDto,
                Type = type,
                Content = content,
                ResourcePath = GetQuotationResourcePath(q, type, session, log),
                Codes = codes,
                Location = BuildQuotationRange(q, session),
                CreatedAt = FormatTimestamp(q.CreationTimestamp),
            };
            SetCreationAndModification(q, result);
            return result;
        }

        /// <summary>
        /// MemberCount enumerates the group's full AllEntities sequence on each conversion.
        /// </summary>
        private static GroupDto ToGroupDto(Group group, string ProjectId, string entityType, ProjectSession session, Action<string> log)
        {
            var dto = new GroupDto
            {
                Id = group.Id.ToString(),
                ProjectInstanceId = ProjectId,
                Comment = GetEntityComment(group, session, log),
                URL = CreateUrl(group, session),
                Name = group.Name ?? string.Empty,
                EntityType = entityType,
                IsSmart = group.IsSmart,
                MemberCount = group.AllEntities.Count(),
            };
            SetCreationAndModification(group, dto);
            return dto;
        }

        /// <summary>
        /// A placeholder resource with an octet-stream MIME type and no content. A null URL becomes
        /// an empty string.
        /// </summary>
        private static ResourceDto CreateEmptyResourceDto(string url) => new()
        {
            URL = url ?? string.Empty,
            ResourceType = "Unknown",
            MimeType = "application/octet-stream",
            Content = string.Empty,
            ResourcePath = string.Empty,
            QuotationRanges = new List<QuotationRangeDto>()
        };

        /// <summary>
        /// Like every failure factory below, this fills the non-error fields with empty strings, so
        /// a serialized failure has no null text fields.
        /// </summary>
        private NewMemoResponse CreateFailingNewMemoResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            MemoName = string.Empty,
            MemoId = string.Empty,
            Content = string.Empty,
            Comment = string.Empty,
            FolderPath = string.Empty,
            ProjectInstanceId = string.Empty
        };

        /// <summary>
        /// Groups and Quotations get new empty lists rather than null, so clients can iterate them
        /// on failure.
        /// </summary>
        private CreateTextDocumentResponse CreateFailingCreateTextDocumentResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            DocumentId = string.Empty,
            DocumentName = string.Empty,
            FolderPath = string.Empty,
            URL = string.Empty,
            Content = string.Empty,
            Comment = string.Empty,
            Groups = new List<EntityRefDto>(),
            Quotations = new List<EntityRefDto>()
        };

        /// <summary>
        /// A failed code creation carries no id, name, folder path or URL.
        /// </summary>
        private CreateCodeResponse CreateFailingCreateCodeResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            CodeId = string.Empty,
            CodeName = string.Empty,
            FolderPath = string.Empty,
            ProjectInstanceId = string.Empty,
            URL = string.Empty
        };
        /// <summary>
        /// Unlike the other factories, this keeps the caller's project and code ids, with null
        /// turned into an empty string, so the client can tell which code failed.
        /// </summary>
        private SetCodeColorResponse CreateFailingSetCodeColorResponse(string projectId, string codeId, string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = projectId ?? string.Empty,
            CodeId = codeId ?? string.Empty,
            CodeName = string.Empty,
            ColorHex = string.Empty,
            ColorName = string.Empty
        };

        /// <summary>
        /// This is the factory every location validation above returns through, always with the
        /// code "invalid_location" there.
        /// </summary>
        private CreateQuotationResponse CreateFailingCreateQuotationResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            QuotationId = string.Empty,
            SourceId = string.Empty,
            ProjectInstanceId = string.Empty,
            Content = string.Empty,
            Codes = new List<EntityRefDto>(),
            URL = string.Empty
        };
        /// <summary>
        /// A failed folder creation carries no folder id, name or path.
        /// </summary>
        private NewFolderResponse CreateFailingNewFolderResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            FolderId = string.Empty,
            FolderName = string.Empty,
            FolderPath = string.Empty,
            ProjectInstanceId = string.Empty,
            Comment = string.Empty
        };
        /// <summary>
        /// Both sides of the failed link, the memo and the target entity, are left empty.
        /// </summary>
        private LinkMemoResponse CreateFailingLinkMemoResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            MemoId = string.Empty,
            MemoName = string.Empty,
            MemoURL = string.Empty,
            EntityId = string.Empty,
            EntityName = string.Empty,
            EntityType = string.Empty,
            EntityURL = string.Empty,
            ProjectInstanceId = string.Empty
        };

        /// <summary>
        /// LinkRemoved is set to false explicitly, so a failure never reports a removed link.
        /// </summary>
        private DeleteLinkResponse CreateFailingDeleteLinkResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            MemoId = string.Empty,
            MemoName = string.Empty,
            EntityId = string.Empty,
            EntityName = string.Empty,
            EntityType = string.Empty,
            LinkRemoved = false
        };
        /// <summary>
        /// Location stays null here, while Codes gets an empty list.
        /// </summary>
        private AddCodesToQuotationResponse CreateFailingCodingQuotationResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            QuotationId = string.Empty,
            Content = string.Empty,
            Location = null,
            Codes = new List<EntityRefDto>()
        };
        /// <summary>
        /// Both the removed and the remaining code lists are empty on failure.
        /// </summary>
        private RemoveCodesFromQuotationResponse CreateFailingRemovingCodesFromQuotationResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            QuotationId = string.Empty,
            Content = string.Empty,
            RemovedCodes = new List<EntityRefDto>(),
            RemainingCodes = new List<EntityRefDto>()
        };

        /// <summary>
        /// A failed rename reports no old or new name.
        /// </summary>
        private RenameEntityResponse CreateFailingRenameEntityResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            EntityId = string.Empty,
            EntityType = string.Empty,
            OldName = string.Empty,
            NewName = string.Empty,
            URL = string.Empty
        };
        /// <summary>
        /// A failed delete carries only the status, code and message, with empty ids.
        /// </summary>
        private DeleteEntityResponse CreateFailingDeleteEntityResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            EntityId = string.Empty,
            EntityType = string.Empty
        };

        /// <summary>
        /// A failed comment update echoes no comment text or URL.
        /// </summary>
        private SetCommentResponse CreateFailingSetCommentResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            EntityId = string.Empty,
            EntityType = string.Empty,
            Comment = string.Empty,
            URL = string.Empty
        };

        /// <summary>
        /// Static, unlike most factories here. Both counts are zero and Results is empty, so a
        /// failure reports no per-file outcome.
        /// </summary>
        private static ImportDocumentsResponse CreateFailingImportDocumentsResponse(string code, string message)
        => new()
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            ImportedCount = 0,
            FailedCount = 0,
            Results = new List<ImportFileResult>()
        };
    }
}
