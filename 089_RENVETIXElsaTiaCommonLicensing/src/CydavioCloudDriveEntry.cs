using System;
namespace RENVETIX.ElsaTia.Common.Licensing;

/// <param name="SourceId">Source ID as GUID</param>
/// <param name="EntryId">Entry ID as GUID</param>
/// <param name="StoredName">Internal / stored name</param>
/// <param name="PartKey">Must be specified for OCR optimized Sources</param>
public sealed record CydavioCloudDriveEntry(Guid SourceId, Guid EntryId, string StoredName, string PartKey = null);
