using RENVETIX.ElsaTia.Model;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Parses an atlasdl:// URL into Document, Memo, or Quotation context
/// by extracting GUIDs and delegating to <see cref="AtlasDeepLink"/>.
/// Returns <c>null</c> if the URL doesn't match any known pattern.
/// </summary>
internal class ContentInformation
{
	internal string? DocumentId { get; set; }
	internal string? MemoId { get; set; }
	internal string? ProjectLibraryId { get; set; }
	internal string? ProjectId { get; set; }

	/// <summary>
	/// A link must name a library and at least a document or a memo; ProjectId may be empty.
	/// </summary>
	internal bool IsValid =>
		!string.IsNullOrEmpty(ProjectLibraryId) &&
		(!string.IsNullOrEmpty(DocumentId) || !string.IsNullOrEmpty(MemoId));

	internal static ContentInformation? ParseUrl(string url)
	{
		// Unparseable or invalid deep links give null rather than a partial object.
		if (!AtlasDeepLink.TryParse(url, out var info) || !info.IsValid)
			return null;

		var contentInfo = new ContentInformation
		{
			ProjectLibraryId = info.InstanceId.ToString(),
			ProjectId = info.ProjectId?.ToString() ?? string.Empty
		};

		// For quotation and range links the owning document or memo comes from the source fields,
		// not the entity fields.
		if (info.IsQuotationOrRange)
		{
			// SourceId/SourceType describe the source entity (document or memo).
			if (info.SourceType == DeepLinkEntityType.Memo)
				contentInfo.MemoId = info.SourceId.ToString();
			else if (info.SourceType == DeepLinkEntityType.Document)
				contentInfo.DocumentId = info.SourceId.ToString();
			else
				return null;
			// Only the source id is kept; the quotation's own id is dropped.
			return contentInfo;
		}

		// Code and Network deep links address entities that don't belong in
		// ContentInformation (only Document and Memo are surfaced here) —
		// fall through to the null return.
		switch (info.EntityType)
		{
			// Plain links set exactly one of DocumentId and MemoId; code and network links return
			// null.
			case DeepLinkEntityType.Document:
				contentInfo.DocumentId = info.EntityId.ToString();
				return contentInfo;
			case DeepLinkEntityType.Memo:
				contentInfo.MemoId = info.EntityId.ToString();
				return contentInfo;
			default:
				return null;
		}
	}
}
