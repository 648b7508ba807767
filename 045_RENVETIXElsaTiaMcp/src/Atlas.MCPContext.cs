/*
 * Converts project model objects into the response and detail DTOs this context returns. It also
 * holds the helpers those conversions use: failure responses with every field filled, type labels
 * for quotations, entities and documents, and text previews. The media of a non-text quotation is
 * exposed as a file in a folder under the user's temp directory. An existing file there is reused
 * when its content hash matches; otherwise the source is hard-linked or copied. ResolveEntity
 * finds an entity by id or name and reports ambiguity. The document and memo detail builders
 * combine these helpers and then call SetCreationAndModification to finish the DTO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI;

using ModelProjectInfo = RENVETIX.ElsaTia.Model.Data.ProjectInfo;

namespace RENVETIX.ElsaTia.Mcp;

public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    /// <summary>
    /// Builds a failed transcript response with status "failure" and the given code and message.
    /// Every string field is empty, IsLinked is false and the speaker list is empty, so callers
    /// never see a null field.
    /// </summary>
    private static CreateTranscriptResponse CreateFailingCreateTranscriptResponse(string code, string message)
    {
        return new CreateTranscriptResponse
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            DocumentId = string.Empty,
            DocumentName = string.Empty,
            FolderPath = string.Empty,
            URL = string.Empty,
            MediaType = string.Empty,
            IsLinked = false,
            SpeakerCodes = new List<EntityRefDto>()
        };
    }

    /// <summary>
    /// Failed group-creation response: empty strings, IsSmart false, zero member count and an empty
    /// member list.
    /// </summary>
    private static CreateGroupResponse CreateFailingCreateGroupResponse(string code, string message)
    {
        return new CreateGroupResponse
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            GroupId = string.Empty,
            GroupName = string.Empty,
            EntityType = string.Empty,
            Comment = string.Empty,
            IsSmart = false,
            MemberCount = 0,
            Members = new List<EntityRefDto>()
        };
    }

    /// <summary>
    /// projectId defaults to "", so a caller that already resolved the project can echo its id back
    /// while other callers get an empty id.
    /// </summary>
    private static AddToGroupResponse CreateFailingAddToGroupResponse(string code, string message, string projectId = "")
    {
        return new AddToGroupResponse
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = projectId,
            GroupId = string.Empty,
            GroupName = string.Empty,
            EntityType = string.Empty,
            MemberCount = 0,
            AddedCount = 0,
            AlreadyMemberCount = 0
        };
    }

    /// <summary>
    /// Same shape as the add-to-group failure; RemovedMembers is an empty list rather than null,
    /// and every count is zero.
    /// </summary>
    private static RemoveFromGroupResponse CreateFailingRemoveFromGroupResponse(string code, string message, string projectId = "")
    {
        return new RemoveFromGroupResponse
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = projectId,
            GroupId = string.Empty,
            GroupName = string.Empty,
            EntityType = string.Empty,
            MemberCount = 0,
            RemovedCount = 0,
            RemovedMembers = new List<EntityRefDto>(),
            NotMemberCount = 0
        };
    }

    /// <summary>
    /// Failed open-entity response; only the status, code and message carry information.
    /// </summary>
    private static OpenEntityResponse CreateFailingOpenEntityResponse(string code, string message)
    {
        return new OpenEntityResponse
        {
            Status = "failure",
            Code = code,
            Message = message,
            ProjectInstanceId = string.Empty,
            EntityId = string.Empty,
            EntityName = string.Empty
        };
    }

    /// <summary>
    /// Maps a quotation to a coarse label by the runtime type of its Location. The switch value is
    /// discarded and each case relies on its when guard. This label decides whether
    /// GetQuotationContent returns text and whether GetQuotationResourcePath exposes a file.
    /// </summary>
    private static string GetQuotationType(RENVETIX.ElsaTia.Model.CoreModel.Quotation q)
    {
        switch (q.Location)
        {
            // Plain-text and PDF-text locations are both treated as text.
            case var _ when q.Location is RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation  or RENVETIX.ElsaTia.Model.QuotationLocation.PDFTextLocation:
                return "text";

            // Graphic and PDF-graphic locations are both reported as images.
            case var _ when q.Location is RENVETIX.ElsaTia.Model.QuotationLocation.GraphicLocation or RENVETIX.ElsaTia.Model.QuotationLocation.PDFGraphicLocation:
                return "image";
                
            case var _ when q.Location is RENVETIX.ElsaTia.Model.QuotationLocation.CameraLocation:
                return "geo";                

            // The multimedia label comes from the source document's media type: WAVE gives "audio"
            // and MP4 gives "video". Any other media type, a non-Document source or a missing
            // medium falls through to "audio".
            case var _ when q.Location is RENVETIX.ElsaTia.Model.QuotationLocation.MultimediaLocation:
                if (q.Source is Document doc && doc.Medium != null)
                    switch (doc.Medium.MediaType)
                    {
                        case MediaContentType.AudioWAVE:
                            return "audio";
                        case MediaContentType.VideoMP4:
                            return "video";
                    }

                return "audio";
            
            // Survey locations and any unlisted location kind both yield "text", so they receive a
            // text preview and no resource file.
            case var _ when q.Location is RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation:
                return "text";

            default:
                return "text";
        }
    }
    

    /// <summary>
    /// Non-text quotations return an empty string before any iterator is built.
    /// </summary>
    private string GetQuotationContent(RENVETIX.ElsaTia.Model.CoreModel.Quotation q, string quotationType, RENVETIX.ElsaTia.Model.Core.ProjectSession session)
    {
        if (quotationType != "text")
            return string.Empty;
        
        string content = string.Empty;
        
        // A survey iterator is tried first. When it is null, the textual content iterator service
        // runs over the source medium, limited to the quotation's location. .Result blocks until
        // that service call finishes.
        var iterator = SurveyContentIteratorFor(session, q)
                       ?? RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Execute(
                           session,
                           new RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Parameters {
                               Medium = q.Source.Medium, LimitingLocation = q.Location }).Result;
        if (iterator != null)
            content = iterator.UpToEnd();

        // When the iterator is null or yields nothing, the quotation's PlainText is used. If both
        // are empty, the result is empty.
        if (string.IsNullOrEmpty(content))
        {
            content = q.PlainText;

            if (string.IsNullOrEmpty(content))
                return string.Empty;
        }

        // Previews are cut to ContentPreviewMaxLength characters. If the limit were 200, a
        // 500-character passage would return its first 200 characters; shorter content is returned
        // whole.
        if (content.Length > ContentPreviewMaxLength)
            return content.Substring(0, ContentPreviewMaxLength);

        return content;
    }

    /// <summary>
    /// Returns the canonical type term for an <see cref="RENVETIX.ElsaTia.Model.CoreModel.Entity"/>.
    /// </summary>
    private static string GetEntityTypeTerm(RENVETIX.ElsaTia.Model.CoreModel.Entity entity)
    {
        // Terms are returned exactly as written, including the capitalised "Network" and
        // "Network-group". Any entity type not listed returns an empty string.
        switch (entity.EntityType)
        {
            case EntityType.Document:
                return "document";
            case EntityType.Code:
                return "code";
            case EntityType.Memo:
                return "memo";
            case EntityType.NetworkView:
                return "Network";
            case EntityType.Quotation:
                return "quotation";
            case EntityType.Folder:
                return "folder";
            case EntityType.Group:
                // A group's term depends on the type of its entries. If the cast to Group fails,
                // EntryType is null; that case and any unlisted entry type break out to the
                // empty-string return.
                switch ((entity as RENVETIX.ElsaTia.Model.CoreModel.Groups.Group)?.EntryType)
                {
                    case EntityType.Document:
                        return "document-group";
                    case EntityType.Code:
                        return "code-group";
                    case EntityType.Memo:
                        return "memo-group";
                    case EntityType.NetworkView:
                        return "Network-group";
                }

                break;
        }

        return string.Empty;
    }

    private static string GetQuotationResourcePath(RENVETIX.ElsaTia.Model.CoreModel.Quotation q, string quotationType, RENVETIX.ElsaTia.Model.Core.ProjectSession session, Action<string>? log)
    {
        // Text and geo quotations have no resource of their own.
        if (quotationType == "text" || quotationType == "geo")
            return string.Empty;

        // Only a Document source with a medium can supply a file. Image, audio or video quotations
        // on any other source get no path.
        if (q.Source is not Document doc || doc.Medium == null)
            return string.Empty;

        try
        {
            // Any exception while exposing the media is logged with the quotation id and turned
            // into an empty path, so the quotation is still returned without a resource.
            return GetOrCreateResourceLink(doc, session, log);
        }
        catch (Exception ex)
        {
            log?.Invoke($"[MCP] Failed to expose media for quotation {q.Id}: {ex}".NlsNeutral());
            return string.Empty;
        }
    }

    /// <summary>
    /// Returns a path inside the MCP documents folder that holds the document's current content, or
    /// "" when there is no content handle, no readable content, or no source file on disk.
    /// </summary>
    private static string GetOrCreateResourceLink(Document doc, RENVETIX.ElsaTia.Model.Core.ProjectSession session, Action<string>? log)
    {
        var handle = doc.Medium?.CurrentContentHandle;
        if (handle == null)
            return string.Empty;

        var reader = session.GetContentReadAccess(handle);
        if (reader == null || !reader.ContentExists())
            return string.Empty;

        var sourcePath = reader.GetContentFileName();
        if (string.IsNullOrEmpty(sourcePath) || !File.Exists(sourcePath))
            return string.Empty;

        var folder = GetMcpDocumentsFolder();

        // Reuse an existing file when the target folder already holds content with the
        // same hash.
        var sourceHash = handle.ContentHash;
        // When the handle carries a hash, PartialMD5 is computed for every file in the folder and
        // compared byte by byte with it. The first match is returned, so the cost of this scan
        // grows with the folder's size. Without a hash, the scan is skipped.
        if (sourceHash != null)
        {
            foreach (var candidate in Directory.GetFiles(folder))
            {
                var candidateHash = Common.Content.PartialMD5.ComputeHash(candidate);
                if (candidateHash != null && candidateHash.SequenceEqual(sourceHash))
                    return candidate;
            }
        }

        // The target name is the sanitised document name plus an extension taken from the medium
        // or from the source file.
        var extension = DetermineResourceExtension(doc, sourcePath);
        var targetPath = Path.Combine(folder, BuildResourceFileName(doc, extension));

        // A file with the chosen name whose hash equals the source hash is reused. Otherwise a
        // numbered name is chosen so the existing file is never overwritten.
        if (File.Exists(targetPath))
        {
            // Same name but different content: pick a unique name.
            var existingHash = Common.Content.PartialMD5.ComputeHash(targetPath);
            if (sourceHash != null && existingHash != null && existingHash.SequenceEqual(sourceHash))
                return targetPath;

            targetPath = MakeUniqueFileName(folder, doc, extension);
        }

        // A hard link avoids copying the bytes. When CreateHardLink returns false, the file is
        // copied instead.
        if (NativeApi.CreateHardLink(targetPath, sourcePath))
            return targetPath;

        try
        {
            File.Copy(sourcePath, targetPath);
            return targetPath;
        }
        catch (Exception ex)
        {
            // A failed copy is logged with the target path and yields "", as does every other
            // early exit here.
            log?.Invoke($"[MCP] Failed to copy media content to '{targetPath}': {ex}".NlsNeutral());
            return string.Empty;
        }
    }

    /// <summary>
    /// Directory.CreateDirectory also creates any missing parent folders. Because the last segment
    /// is a localised UI string, the folder path can change with the UI language.
    /// </summary>
    private static string GetMcpDocumentsFolder()
    {
        // <user temp>/<McpDocumentsParentFolder>/<localized folder name>
        var baseFolder = FolderManager.Current.SpecialFolderUserTemp();
        var folder = Path.Combine(baseFolder, McpDocumentsParentFolder, UiStrings.MCP_Documents_Folder);
        if (!Directory.Exists(folder))
            Directory.CreateDirectory(folder);

        return folder;
    }

    private static string DetermineResourceExtension(Document doc, string sourcePath)
    {
        // The medium's own extension wins, and the source file's extension is the fallback. The
        // result is normalised to start with a dot: "mp4" becomes ".mp4". With neither, it returns
        // "" and the file gets no extension.
        var extension = doc.Medium?.FileExtension;
        if (string.IsNullOrEmpty(extension))
            extension = Path.GetExtension(sourcePath);

        if (string.IsNullOrEmpty(extension))
            return string.Empty;

        if (!extension.StartsWith(".".NlsNeutral()))
            extension = "." + extension;

        return extension;
    }

    private static string BuildResourceFileName(Document doc, string extension)
    {
        // Each character that the platform forbids in file names is replaced with '_'. For
        // example, "A/B" becomes "A_B" wherever '/' is invalid.
        var name = doc.Name ?? string.Empty;
        foreach (var invalid in Path.GetInvalidFileNameChars())
        {
            name = name.Replace(invalid, '_');
        }

        // A null or empty name falls back to the document id's string form, so the file name is
        // never only an extension.
        if (string.IsNullOrEmpty(name))
            name = doc.Id!.ToString()!;

        return name + extension;
    }

    /// <summary>
    /// Tries stem_1, stem_2 and so on until the path does not exist. If "Interview.mp4" is taken,
    /// "Interview_1.mp4" is tried next, then "Interview_2.mp4". The name is rebuilt from the
    /// document, so the stem matches BuildResourceFileName.
    /// </summary>
    private static string MakeUniqueFileName(string folder, Document doc, string extension)
    {
        var baseName = BuildResourceFileName(doc, extension);
        var stem = Path.GetFileNameWithoutExtension(baseName);
        var ext = Path.GetExtension(baseName);

        var counter = 1;
        string candidate;
        do
        {
            candidate = Path.Combine(folder, $"{stem}_{counter}{ext}");
            counter++;
        } while (File.Exists(candidate));

        return candidate;
    }

    private static string? FormatColor(RENVETIX.ElsaTia.Model.CoreModel.Tag tag)
    {
        // A tag without a colour definition gets null rather than a default colour.
        if (tag.ColorDefinition == null)
            return null;

        var color = tag.ColorDefinition.ForgroundColorValue;
        // Two upper-case hex digits per channel, padded with zero: red 255, green 8, blue 0 gives
        // "#FF0800".
        return $"#{color.Red:X2}{color.Green:X2}{color.Blue:X2}";
    }

    /// <summary>
    /// Unlike the quotation labels, documents can also be "pdf" or "survey". A missing medium or an
    /// unlisted media type counts as "text".
    /// </summary>
    private static string GetMediaTypeLabel(Document document)
    {
        if (document.Medium == null)
            return "text";

        switch (document.Medium.MediaType)
        {
            case MediaContentType.RichText:
            case MediaContentType.PlainText:
            case MediaContentType.Transcript:
                return "text";
            case MediaContentType.PDF:
                return "pdf";
            case MediaContentType.AudioWAVE:
                return "audio";
            case MediaContentType.VideoMP4:
                return "video";
            case MediaContentType.GraphicJPEG:
                return "image";
            case MediaContentType.GeoReference:
                return "geo";
            case MediaContentType.Survey:
                return "survey";
            default:
                return "text";
        }
    }

    private static string FormatTimestamp(DateTime timestamp)
    {
        // DateTime.MinValue means unset and gives "". Other values are converted to UTC and
        // written in the round-trip "o" format. A value of Unspecified kind is treated as local
        // time by ToUniversalTime.
        return timestamp == DateTime.MinValue
            ? string.Empty
            : timestamp.ToUniversalTime().ToString("o");
    }

    /// <summary>
    /// A non-blank Id takes precedence over Name, and Name is then never consulted. A single hit
    /// sets Value and MatchCount 1. Several name hits leave Value unset and return their count and
    /// ids so the caller can ask for disambiguation.
    /// </summary>
    private static EntityLookupResult<TDto> ResolveEntity<TEntity, TDto>(
        IEnumerable<TEntity> candidates,
        EntityLookup lookup,
        Func<TEntity, Guid> idSelector,
        Func<TEntity, string?> nameSelector,
        Func<TEntity, TDto> mapper)
    {
        if (!string.IsNullOrWhiteSpace(lookup.Id))
        {
            // Id text that is not a GUID returns the same empty result as an id that matches
            // nothing.
            if (!Guid.TryParse(lookup.Id, out var parsedId))
                return new EntityLookupResult<TDto>();

            foreach (var candidate in candidates)
            {
                if (idSelector(candidate) == parsedId)
                {
                    return new EntityLookupResult<TDto>
                    {
                        Value = mapper(candidate),
                        MatchCount = 1
                    };
                }
            }

            return new EntityLookupResult<TDto>();
        }

        // Names are compared with ordinal, case-insensitive equality. If Name is also null,
        // string.Equals treats null as equal to null, so candidates whose names are null match.
        var matches = new List<TEntity>();
        foreach (var candidate in candidates)
        {
            if (string.Equals(nameSelector(candidate), lookup.Name, StringComparison.OrdinalIgnoreCase))
                matches.Add(candidate);
        }

        if (matches.Count == 0)
            return new EntityLookupResult<TDto>();

        if (matches.Count == 1)
        {
            return new EntityLookupResult<TDto>
            {
                Value = mapper(matches[0]),
                MatchCount = 1
            };
        }

        // Two codes named "Joy" and "joy" give MatchCount 2 and CandidateIds holding both GUID
        // strings, with Value left unset.
        var candidateIds = new List<string>(matches.Count);
        foreach (var match in matches)
            candidateIds.Add(idSelector(match).ToString());

        return new EntityLookupResult<TDto>
        {
            MatchCount = matches.Count,
            CandidateIds = candidateIds
        };
    }

    private static ProjectDetailDto BuildProjectDetailDto(RENVETIX.ElsaTia.Model.CoreModel.Project project, ModelProjectInfo info)
    {
        // Plain, smart and speaker codes all count; tags of any other effective type are skipped.
        var codeCount = 0;
        foreach (var tag in project.Tags)
        {
            if (tag.EffectiveType == EffectiveType.Code ||
                tag.EffectiveType == EffectiveType.SmartCode ||
                tag.EffectiveType == EffectiveType.SpeakerCode)
            {
                codeCount++;
            }
        }

        var quotationCount = 0;
        // GetAllProjectQuotations is enumerated only to count its items.
        foreach (var quotation in GetAllProjectQuotations(project))
        {
            quotationCount++;
        }

        // The name from the project info takes precedence over the project's own name, and "" is
        // the last fallback.
        return new ProjectDetailDto
        {
            ProjectInstanceId = info.LibraryUuid.ToString(),
            Name = info.Name ?? project.Name ?? string.Empty,
            CreatedAt = FormatTimestamp(info.Created),
            ModifiedAt = FormatTimestamp(info.LastModified),
            DocumentCount = project.Documents.Count,
            MemoCount = project.Memos.Count,
            CodeCount = codeCount,
            NetworkCount = project.NetworkViews.Count,
            QuotationCount = quotationCount,
        };
    }

    private DocumentDetailDto ToDocumentDetailDto(Document doc, string ProjectId, RENVETIX.ElsaTia.Model.CoreModel.Project project, ProjectUiSession session, Action<string>? log)
    {
        var quotationDtos = new List<EntityRefDto>();
        // Quotation references come from the document's active layer. QuotationCount below is
        // computed separately by CountQuotationsInSource.
        foreach (var quotation in doc.ActiveLayer().Quotations)
        {
            quotationDtos.Add(new EntityRefDto
            {
                Id = quotation.Id!.ToString(),
                Name = quotation.DisplayName ?? string.Empty
            });
        }

        var linkedMemoDtos = new List<EntityRefDto>();
        foreach (var memo in doc.IncomingMemos)
        {
            linkedMemoDtos.Add(new EntityRefDto
            {
                Id = memo.Id!.ToString(),
                Name = memo.Name
            });
        }

        // RowCount and ColumnCount stay null when SurveyTableProvider gives no shape for this
        // medium.
        var shape = RENVETIX.ElsaTia.Model.BusinessModel.Surveys.SurveyTableProvider
            .ShapeForMedium(session, doc.Medium);

        var dto = new DocumentDetailDto
        {
            Id = doc.Id!.ToString(),
            ProjectInstanceId = ProjectId,
            Name = doc.Name ?? string.Empty,
            Comment = GetEntityComment(doc, session, log),
            URL = CreateUrl(doc, session),
            Type = GetMediaTypeLabel(doc),
            FolderPath = doc.Folder?.GetFullName() ?? string.Empty,
            QuotationCount = CountQuotationsInSource(doc),
            DocumentNumber = doc.Number,
            WordCount = CountWords(GetTextDocument(session, doc.Medium)?.Text),
            RowCount = shape?.RowCount,
            ColumnCount = shape?.ColumnCount,
            Groups = GetGroupMemberships(doc, project.DocumentGroups),
            Quotations = quotationDtos,
            LinkedMemos = linkedMemoDtos
        };

        // Creation and modification data are filled in only after the DTO exists, since the helper
        // writes into it.
        SetCreationAndModification(doc, dto);
        return dto;
    }

    /// <summary>
    /// Linked entities are listed in a fixed order: documents, outgoing codes, incoming codes,
    /// outgoing memos, incoming memos, outgoing networks, outgoing quotations. Each block is sorted
    /// on its own. The blocks are not deduplicated, so a code or memo linked in both directions
    /// appears twice.
    /// </summary>
    private static MemoDetailDto ToMemoDetailDto(RENVETIX.ElsaTia.Model.CoreModel.Memo memo, string ProjectId, RENVETIX.ElsaTia.Model.CoreModel.Project project, ProjectUiSession session, Action<string>? log)
    {
        var quotationDtos = new List<EntityRefDto>();
        foreach (var quotation in memo.ActiveLayer().Quotations)
        {
            quotationDtos.Add(new EntityRefDto
            {
                Id = quotation.Id!.ToString(),
                Name = quotation.DisplayName
            });
        }

        var linkedEntityDtos = new List<TypedEntityRefDto>();

        // Outgoing documents first, sorted by document number:
        foreach (var doc in memo.OutgoingDocuments.OrderBy(d => d.Number))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = doc.Id!.ToString(),
                Name = doc.Name ?? string.Empty,
                EntityType = "document"
            });
        }

        // Then outgoing codes, then incoming codes, each sorted by Tag name:
        foreach (var tag in memo.OutgoingCodes.OrderBy(t => t.Name))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = tag.Id!.ToString(),
                Name = tag.Name ?? string.Empty,
                EntityType = "code"
            });
        }

        foreach (var tag in memo.IncomingCodes.OrderBy(t => t.Name))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = tag.Id!.ToString(),
                Name = tag.Name ?? string.Empty,
                EntityType = "code"
            });
        }

        // Then outgoing memos, sorted by memo name:
        foreach (var linkedMemo in memo.OutgoingMemos.OrderBy(m => m.Name))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = linkedMemo.Id!.ToString(),
                Name = linkedMemo.Name ?? string.Empty,
                EntityType = "memo"
            });
        }

        // Then incoming memos, also sorted by memo name:
        foreach (var linkedMemo in memo.IncomingMemos.OrderBy(m => m.Name))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = linkedMemo.Id!.ToString(),
                Name = linkedMemo.Name ?? string.Empty,
                EntityType = "memo"
            });
        }

        // Then outgoing networks:
        foreach (var network in memo.OutgoingNetworks.OrderBy(n => n.Name))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = network.Id!.ToString(),
                Name = network.Name ?? string.Empty,
                EntityType = "network"
            });
        }


        // Finally, outgoing quotations:
        foreach (var quotation in memo.OutgoingQuotations.OrderBy(q => q.DisplayName))
        {
            linkedEntityDtos.Add(new TypedEntityRefDto
            {
                Id = quotation.Id!.ToString(),
                Name = quotation.DisplayName ?? string.Empty,
                EntityType = "quotation"
            });
        }


        // Groups come from the project's memo groups; the linked entities built above form
        // LinkedEntities.
        var dto = new MemoDetailDto
        {
            Id = memo.Id!.ToString(),
            ProjectInstanceId = ProjectId,
            Name = memo.Name ?? string.Empty,
            URL = CreateUrl(memo, session),
            Comment = GetEntityComment(memo, session, log),
            FolderPath = memo.Folder?.GetFullName() ?? string.Empty,
            QuotationCount = CountQuotationsInSource(memo),
            Groups = GetGroupMemberships(memo, project.MemoGroups),            
            Quotations = quotationDtos,
            LinkedEntities = linkedEntityDtos
        };

        SetCreationAndModification(memo, dto);
        return dto;
    }
}
