using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;

#nullable enable
namespace RENVETIX.ElsaTia.Mcp
{
    /// <summary>
    /// The context's list, lookup and create calls whose work the other parts of the class do: each
    /// runs that work on the UI thread.
    /// </summary>
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        public Task<PaginatedResult<QuotationDto>> ListQuotationsAsync(string projectId, QuotationListParams query, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => BuildQuotationsPage(projectId, query), cancellationToken);
        }

        public Task<PaginatedResult<NetworkDto>> ListNetworksAsync(string projectId, ListParams query, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => GetNetworkViews(projectId, query), cancellationToken);
        }

        public Task<PaginatedResult<GroupDto>> ListGroupsAsync(string projectId, string entityType, ListParams query, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => BuildGroupsPage(projectId, entityType, query), cancellationToken);
        }

        public Task<EntityLookupResult<QuotationDetailDto>> GetQuotationAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project is null)
                    return new EntityLookupResult<QuotationDetailDto>();

                string pid = projectId;
                return ResolveEntity<Quotation, QuotationDetailDto>(
                    GetAllProjectQuotations(session.Project),
                    lookup,
                    q => q.Id,
                    q => q.Name ?? string.Empty,
                    q => ToQuotationDetailDto(q, pid, session, _log));
            }, cancellationToken);
        }

        public Task<EntityLookupResult<NetworkDetailDto>> GetNetworkAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project is null)
                    return new EntityLookupResult<NetworkDetailDto>();

                string pid = projectId;
                return ResolveEntity<NetworkView, NetworkDetailDto>(
                    session.Project.NetworkViews,
                    lookup,
                    n => n.Id,
                    n => n.Name ?? string.Empty,
                    n => ToNetworkDetailDto(n, pid, session.Project, session, _log));
            }, cancellationToken);
        }

        public Task<EntityLookupResult<GroupDetailDto>> GetDocumentGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
        {
            return GetGroupAsync(projectId, lookup, project => project.DocumentGroups, EntityType.Document, cancellationToken);
        }

        public Task<EntityLookupResult<GroupDetailDto>> GetCodeGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
        {
            return GetGroupAsync(projectId, lookup, project => project.TagGroups, EntityType.Tag, cancellationToken);
        }

        public Task<EntityLookupResult<GroupDetailDto>> GetMemoGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
        {
            return GetGroupAsync(projectId, lookup, project => project.MemoGroups, EntityType.Memo, cancellationToken);
        }

        public Task<EntityLookupResult<GroupDetailDto>> GetNetworkGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
        {
            return GetGroupAsync(projectId, lookup, project => project.NetworkViewGroups, EntityType.NetworkView, cancellationToken);
        }

        /// <summary>
        /// Looks a group up among the project's groups of one kind; <paramref name="memberType"/>
        /// is the type of the group's members.
        /// </summary>
        private Task<EntityLookupResult<GroupDetailDto>> GetGroupAsync<TGroup>(
            string projectId, EntityLookup lookup, Func<Project, IEnumerable<TGroup>> groupsOf, EntityType memberType, CancellationToken cancellationToken)
            where TGroup : Group
        {
            return RunOnUiThread(() =>
            {
                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project is null)
                    return new EntityLookupResult<GroupDetailDto>();

                string pid = projectId;
                return ResolveEntity<TGroup, GroupDetailDto>(
                    groupsOf(session.Project),
                    lookup,
                    g => g.Id,
                    g => g.Name ?? string.Empty,
                    g => ToGroupDetailDto(g, pid, memberType, session, _log));
            }, cancellationToken);
        }

        public Task<ResourceDto?> GetResourceContentAsync(string url, SurveyContentWindow? window, CancellationToken cancellationToken)
        {
            return RunOnUiThread<ResourceDto?>(() =>
            {
                // The url is the deep link of a document or memo; one that names no open project
                // or no existing entity gives the empty resource.
                if (!DeepReference.TryCreate(url, out DeepReference reference) || reference == DeepReference.Empty)
                    return CreateEmptyResourceDto(url);

                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(reference.LibraryId.ToString());
                if (session?.Project is null)
                    return CreateEmptyResourceDto(url);

                switch (FindEntityByDeepReference(session.Project, reference))
                {
                    case Memo memo:
                        return BuildMemoResourceDto(url, memo, session);

                    case Document document:
                        switch (GetMediaTypeLabel(document))
                        {
                            case "survey":
                                return BuildSurveyResourceDto(url, document, session, window!);
                            case "pdf":
                                return BuildDocumentResourceDto(url, document, session, ExtractPdfTextContent(session, document, message => _log?.Invoke(message)));
                            case "text":
                                return BuildDocumentResourceDto(url, document, session, GetTextDocument(session, document.Medium)?.Text ?? string.Empty);
                            default:
                                // Image, audio, video and geo documents have no text: the client
                                // reads the file at the resource path.
                                return BuildDocumentResourceDto(url, document, session, string.Empty);
                        }

                    default:
                        return CreateEmptyResourceDto(url);
                }
            }, cancellationToken);
        }

        /// <summary>
        /// A document's resource: its text (empty for media without text), the path of its source
        /// file, and the ranges of its quotations.
        /// </summary>
        private ResourceDto BuildDocumentResourceDto(string url, Document document, ProjectUiSession session, string content)
        {
            return new ResourceDto
            {
                URL = url,
                ResourceType = "Document",
                MimeType = GetMimeType(document),
                Content = content,
                ResourcePath = GetOrCreateResourceLink(document, session, _log),
                QuotationRanges = BuildQuotationRanges(document, session)
            };
        }

        public Task<CreateTextDocumentResponse> CreateTextDocumentAsync(string projectId, string documentName, string content, string comment, string folderPath, string[] groupIds, QuotationRangeDto[] quotations, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => CreateTextDocumentFromMcp(projectId, documentName, content, folderPath, comment, groupIds, quotations), cancellationToken);
        }

        public Task<CreateQuotationResponse> CreateQuotationAsync(string projectId, string sourceId, QuotationRangeDto location, string[] codes, string comment, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => CreateQuotation(projectId, sourceId, location, codes, comment), cancellationToken);
        }

        public Task<NewMemoResponse> CreateMemoAsync(string projectId, string memoName, string folderPath, string content, string comment, string[] groupIds, QuotationRangeDto[] quotations, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => CreateMemo(projectId, folderPath, memoName, content, quotations, groupIds, comment), cancellationToken);
        }

        public Task<ImportDocumentsResponse> ImportDocumentsAsync(string projectId, ImportFileSpec[] files, bool linked, string folderPath, string[] groupIds, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => ImportDocuments(projectId, files, linked, folderPath, groupIds), cancellationToken);
        }

        public Task<CreateTranscriptResponse> ImportTranscriptAsync(string projectId, string mediaFilePath, string transcriptFilePath, string documentName, string folderPath, string[] groupIds, bool codeSpeakers, bool linked, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => CreateTranscript(projectId, mediaFilePath, transcriptFilePath, folderPath, linked, documentName, codeSpeakers, groupIds), cancellationToken);
        }

        public Task<CreateTranscriptResponse> ConvertToTranscriptAsync(string projectId, string documentId, string transcriptFilePath, string documentName, string folderPath, string[] groupIds, bool codeSpeakers, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() => CreateTranscript(projectId, documentId, transcriptFilePath, documentName, codeSpeakers, folderPath, groupIds), cancellationToken);
        }

        public Task<AddCodesToQuotationResponse> AddCodesToQuotationAsync(string projectId, string quotationId, string[] codes, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project is null)
                    return CreateFailingCodingQuotationResponse("coding_failed", "The specified project is not known.");

                Quotation? quotation = Guid.TryParse(quotationId, out Guid quotationGuid)
                    ? GetAllProjectQuotations(session.Project).FirstOrDefault(q => q.Id == quotationGuid)
                    : null;
                if (quotation is null)
                    return CreateFailingCodingQuotationResponse("quotation_not_found", "The specified quotation could not be found.");

                string[] ignored = Array.Empty<string>();
                ExecuteMcpWrite(session, "add_codes_to_quotation", UiStrings.Global__Adding_Codes_to_Quotation〳Ellipsis〵.UiString(), wu =>
                {
                    // Codes that cannot be applied are reported back as IgnoredCodes.
                    ignored = ApplyCodesToQuotation(session, wu, quotation, codes).ToArray();
                    return WorkUnit.WorkOutcome.Success;
                });

                // The codes are read back from the quotation, so the list holds the codes it
                // actually carries after the call.
                var codeRefs = quotation.IncomingCodes
                    .Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty })
                    .ToList();

                return new AddCodesToQuotationResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    QuotationId = quotation.Id.ToString(),
                    Location = BuildQuotationRange(quotation, session),
                    Content = GetQuotationContent(quotation, GetQuotationType(quotation), session),
                    Codes = codeRefs,
                    IgnoredCodes = ignored
                };
            }, cancellationToken);
        }

        public Task<SetCodeColorResponse> SetCodeColorAsync(string projectId, string codeId, string? colorHex, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project is null)
                    return CreateFailingSetCodeColorResponse(projectId, codeId, "not_found", "The specified project is not known.");

                Tag? tag = Guid.TryParse(codeId, out Guid codeGuid)
                    ? session.Project.Tags.FirstOrDefault(t => t.Id == codeGuid)
                    : null;
                if (tag is null)
                    return CreateFailingSetCodeColorResponse(projectId, codeId, "not_found", "The specified code could not be found.");

                // A null hex clears the color; any other value must be an RGB hex value.
                RgbColorValue? color = null;
                if (colorHex != null)
                {
                    try
                    {
                        color = RgbColorValue.FromRgbString(colorHex);
                    }
                    catch (InvalidColorValueException)
                    {
                        return CreateFailingSetCodeColorResponse(projectId, codeId, "invalid_hex", "The color is not a #RRGGBB value.");
                    }
                }

                bool changed = false;
                ExecuteMcpWrite(session, "set_code_color", UiStrings.Global__Code_Color_Change.UiString(), wu =>
                {
                    // As when a code is split, the code gets a color definition of its own, which
                    // is registered with the project before it is assigned.
                    ColorDefinition? definition = null;
                    if (color.HasValue)
                    {
                        string? name = AtlasMcpTools.ResolveColorName(colorHex);
                        definition = new ColorDefinition(string.IsNullOrEmpty(name) ? colorHex! : name, color.Value, session.CurrentUser, session.CurrentUser);
                        session.Project.AddColorDefinition(definition);
                    }

                    var action = new ChangeTagsColorAction(session, definition, new[] { tag });
                    if (!action.IsValid(wu))
                        return WorkUnit.WorkOutcome.Rollback;

                    changed = action.Execute(wu);
                    return changed ? WorkUnit.WorkOutcome.Commit : WorkUnit.WorkOutcome.Rollback;
                });

                if (!changed)
                    return CreateFailingSetCodeColorResponse(projectId, codeId, "set_code_color_failed", "The color of the code could not be changed.");

                string hex = FormatColor(tag) ?? string.Empty;
                return new SetCodeColorResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    CodeId = tag.Id.ToString(),
                    CodeName = tag.Name ?? string.Empty,
                    ColorHex = hex,
                    ColorName = AtlasMcpTools.ResolveColorName(hex) ?? string.Empty
                };
            }, cancellationToken);
        }

        public Task<RemoveCodesFromQuotationResponse> RemoveCodesFromQuotationAsync(string projectId, string quotationId, string[] codes, CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project is null)
                    return CreateFailingRemovingCodesFromQuotationResponse("removing_codes_failed", "The specified project is not known.");

                Quotation? quotation = Guid.TryParse(quotationId, out Guid quotationGuid)
                    ? GetAllProjectQuotations(session.Project).FirstOrDefault(q => q.Id == quotationGuid)
                    : null;
                if (quotation is null)
                    return CreateFailingRemovingCodesFromQuotationResponse("quotation_not_found", "The specified quotation could not be found.");

                // A code that does not exist or does not code the quotation is ignored, not an
                // error.
                var toRemove = new List<Tag>();
                var ignored = new List<string>();
                foreach (string codeId in codes ?? Array.Empty<string>())
                {
                    Tag? tag = Guid.TryParse(codeId, out Guid codeGuid)
                        ? quotation.IncomingCodes.FirstOrDefault(t => t.Id == codeGuid)
                        : null;
                    if (tag is null || toRemove.Contains(tag))
                        ignored.Add(codeId);
                    else
                        toRemove.Add(tag);
                }

                bool removed = false;
                if (toRemove.Count > 0)
                {
                    ExecuteMcpWrite(session, "remove_codes_from_quotation", UiStrings.Global__Removing_Codes_from_Quotation〳Ellipsis〵.UiString(), wu =>
                    {
                        // The quotation stays, even when it has no code left.
                        foreach (Tag tag in toRemove)
                        {
                            var action = new RemoveCodingAction(session, tag, quotation, false);
                            if (!action.IsValid(wu))
                                return WorkUnit.WorkOutcome.Rollback;
                            action.Execute(wu);
                        }
                        removed = true;
                        return WorkUnit.WorkOutcome.Commit;
                    });

                    if (!removed)
                        return CreateFailingRemovingCodesFromQuotationResponse("removing_codes_failed", "The codes could not be removed from the quotation.");
                }

                return new RemoveCodesFromQuotationResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    QuotationId = quotation.Id.ToString(),
                    location = BuildQuotationRange(quotation, session),
                    Content = GetQuotationContent(quotation, GetQuotationType(quotation), session),
                    RemovedCodes = toRemove.Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty }).ToList(),
                    RemainingCodes = quotation.IncomingCodes.Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty }).ToList(),
                    IgnoredCodes = ignored
                };
            }, cancellationToken);
        }
    }
}
