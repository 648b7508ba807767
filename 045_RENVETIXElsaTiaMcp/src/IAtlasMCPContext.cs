using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// What the MCP tools (<see cref="AtlasMcpTools"/>) ask of the running program: the projects of
/// the library, the open project's entities (documents, codes, quotations, memos, networks, groups,
/// folders) and the changes that the tools make to them. <see cref="AtlasMCPContext"/> answers
/// them from the program's application session.
/// </summary>
public interface IAtlasMCPContext
{
	/// <summary>Whether the program's licence allows the tools to run; read on each call.</summary>
	bool IsLicensed { get; }

	/// <summary>Set code color.</summary>
	Task<SetCodeColorResponse> SetCodeColorAsync(string projectId, string codeId, string? colorHex, CancellationToken cancellationToken);

	/// <summary>Get resource content.</summary>
	Task<ResourceDto?> GetResourceContentAsync(string url, SurveyContentWindow? window, CancellationToken cancellationToken);

	/// <summary>Set comment.</summary>
	Task<SetCommentResponse> SetCommentAsync(string projectId, string entityId, string entityType, string comment, bool overwrite, CancellationToken cancellationToken);

	/// <summary>Resolve project.</summary>
	Task<ProjectResolutionDto> ResolveProjectAsync(string projectId, CancellationToken cancellationToken);

	/// <summary>Rename entity.</summary>
	Task<RenameEntityResponse> RenameEntityAsync(string projectId, string entityId, string entityType, string newName, CancellationToken cancellationToken);

	/// <summary>Remove from group.</summary>
	Task<RemoveFromGroupResponse> RemoveFromGroupAsync(string projectId, string entityType, string groupId, IEnumerable<string> entityIds, CancellationToken cancellationToken);

	/// <summary>Remove codes from quotation.</summary>
	Task<RemoveCodesFromQuotationResponse> RemoveCodesFromQuotationAsync(string projectId, string quotationId, string[] codes, CancellationToken cancellationToken);

	/// <summary>Open project.</summary>
	Task<OpenProjectResponse> OpenProjectAsync(string projectId, CancellationToken cancellationToken);

	/// <summary>Open entity.</summary>
	Task<OpenEntityResponse> OpenEntityAsync(string url, CancellationToken cancellationToken);

	/// <summary>Move to folder.</summary>
	Task<MoveToFolderResponse> MoveToFolderAsync(string libraryId, string entityType, string itemKind, string entityId, string sourceFolderPath, string targetFolderPath, CancellationToken cancellationToken);

	/// <summary>Memo exists.</summary>
	Task<bool> MemoExistsAsync(string projectId, string memoId, CancellationToken cancellationToken);

	/// <summary>List quotations.</summary>
	Task<PaginatedResult<QuotationDto>> ListQuotationsAsync(string projectId, QuotationListParams query, CancellationToken cancellationToken);

	/// <summary>List projects.</summary>
	Task<PaginatedResult<ProjectDto>> ListProjectsAsync(int offset, int limit, string? sortBy, string? sortOrder, CancellationToken cancellationToken);

	/// <summary>List networks.</summary>
	Task<PaginatedResult<NetworkDto>> ListNetworksAsync(string projectId, ListParams query, CancellationToken cancellationToken);

	/// <summary>List memos.</summary>
	Task<PaginatedResult<MemoDto>> ListMemosAsync(string projectId, ListParams query, CancellationToken cancellationToken);

	/// <summary>List groups.</summary>
	Task<PaginatedResult<GroupDto>> ListGroupsAsync(string projectId, string entityType, ListParams query, CancellationToken cancellationToken);

	/// <summary>List folders.</summary>
	Task<PaginatedResult<FolderDto>> ListFoldersAsync(string projectId, string? entityType, ListParams query, CancellationToken cancellationToken);

	/// <summary>List documents.</summary>
	Task<PaginatedResult<DocumentDto>> ListDocumentsAsync(string projectId, ListParams query, CancellationToken cancellationToken);

	/// <summary>List codes.</summary>
	Task<PaginatedResult<CodeListItemDto>> ListCodesAsync(string projectId, ListParams query, CancellationToken cancellationToken);

	/// <summary>Link memo.</summary>
	Task<LinkMemoResponse> LinkMemoAsync(string projectId, string memoId, string entityId, string entityType, CancellationToken cancellationToken);

	/// <summary>Import transcript.</summary>
	Task<CreateTranscriptResponse> ImportTranscriptAsync(string projectId, string mediaFilePath, string transcriptFilePath, string documentName, string folderPath, string[] groupIds, bool codeSpeakers, bool linked, CancellationToken cancellationToken);

	/// <summary>Import project.</summary>
	Task<ImportProjectResponse> ImportProjectAsync(string path, string? name, string? comment, CancellationToken cancellationToken);

	/// <summary>Import documents.</summary>
	Task<ImportDocumentsResponse> ImportDocumentsAsync(string projectId, ImportFileSpec[] files, bool linked, string folderPath, string[] groupIds, CancellationToken cancellationToken);

	/// <summary>Get status.</summary>
	Task<AppStatusDto> GetStatusAsync(CancellationToken cancellationToken);

	/// <summary>Get quotation.</summary>
	Task<EntityLookupResult<QuotationDetailDto>> GetQuotationAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get project.</summary>
	Task<EntityLookupResult<ProjectDetailDto>> GetProjectAsync(EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get network group.</summary>
	Task<EntityLookupResult<GroupDetailDto>> GetNetworkGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get network.</summary>
	Task<EntityLookupResult<NetworkDetailDto>> GetNetworkAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get memo group.</summary>
	Task<EntityLookupResult<GroupDetailDto>> GetMemoGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get memo.</summary>
	Task<EntityLookupResult<MemoDetailDto>> GetMemoAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get import status.</summary>
	Task<ImportStatusDto?> GetImportStatusAsync(string idOrToken, CancellationToken cancellationToken);

	/// <summary>Get folder.</summary>
	Task<FolderDetailDto> GetFolderAsync(string projectId, string folderId, string? entityType, string? folderPath, CancellationToken cancellationToken);

	/// <summary>Get document group.</summary>
	Task<EntityLookupResult<GroupDetailDto>> GetDocumentGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get document.</summary>
	Task<EntityLookupResult<DocumentDetailDto>> GetDocumentAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get code group.</summary>
	Task<EntityLookupResult<GroupDetailDto>> GetCodeGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Get code.</summary>
	Task<EntityLookupResult<CodeDetailDto>> GetCodeAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken);

	/// <summary>Document exists.</summary>
	Task<bool> DocumentExistsAsync(string projectId, string documentId, CancellationToken cancellationToken);

	/// <summary>Delete link.</summary>
	Task<DeleteLinkResponse> DeleteLinkAsync(string projectId, string memoId, string entityId, string entityType, CancellationToken cancellationToken);

	/// <summary>Delete entity.</summary>
	Task<DeleteEntityResponse> DeleteEntityAsync(string projectId, string entityId, string entityType, CancellationToken cancellationToken = default);

	/// <summary>Create text document.</summary>
	Task<CreateTextDocumentResponse> CreateTextDocumentAsync(string projectId, string documentName, string content, string comment, string folderPath, string[] groupIds, QuotationRangeDto[] quotations, CancellationToken cancellationToken);

	/// <summary>Create quotation.</summary>
	Task<CreateQuotationResponse> CreateQuotationAsync(string projectId, string sourceId, QuotationRangeDto location, string[] codes, string comment, CancellationToken cancellationToken);

	/// <summary>Create project.</summary>
	Task<CreateProjectResponse> CreateProjectAsync(string name, string? comment, CancellationToken cancellationToken);

	/// <summary>Create memo.</summary>
	Task<NewMemoResponse> CreateMemoAsync(string projectId, string memoName, string folderPath, string content, string comment, string[] groupIds, QuotationRangeDto[] quotations, CancellationToken cancellationToken);

	/// <summary>Create group.</summary>
	Task<CreateGroupResponse> CreateGroupAsync(string projectId, string groupName, string entityType, string comment, bool isSmart, IEnumerable<string> entityIds, CancellationToken cancellationToken);

	/// <summary>Create folder.</summary>
	Task<NewFolderResponse> CreateFolderAsync(string projectId, string folderName, string parentFolderPath, string entityTypeName, string comment, CancellationToken cancellationToken);

	/// <summary>Create code.</summary>
	Task<CreateCodeResponse> CreateCodeAsync(string projectId, string codeName, string? folderPath, string? parentId, string? comment, CancellationToken cancellationToken);

	/// <summary>Convert to transcript.</summary>
	Task<CreateTranscriptResponse> ConvertToTranscriptAsync(string projectId, string documentId, string transcriptFilePath, string documentName, string folderPath, string[] groupIds, bool codeSpeakers, CancellationToken cancellationToken);

	/// <summary>Code exists.</summary>
	Task<bool> CodeExistsAsync(string projectId, string codeId, CancellationToken cancellationToken);

	/// <summary>Close project.</summary>
	Task<CloseProjectResponse> CloseProjectAsync(string projectId, bool saveChanges, CancellationToken cancellationToken);

	/// <summary>Add to group.</summary>
	Task<AddToGroupResponse> AddToGroupAsync(string projectId, string entityType, string groupId, IEnumerable<string> entityIds, CancellationToken cancellationToken);

	/// <summary>Add codes to quotation.</summary>
	Task<AddCodesToQuotationResponse> AddCodesToQuotationAsync(string projectId, string quotationId, string[] codes, CancellationToken cancellationToken);
}
