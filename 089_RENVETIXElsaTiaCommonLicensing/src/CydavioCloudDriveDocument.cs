using System;
namespace RENVETIX.ElsaTia.Common.Licensing;

/// <param name="SourceId">Source ID as GUID</param>
/// <param name="Name">Source File Name</param>
/// <param name="Text">Source Content Optimized by OCR</param>
/// <param name="PartKey">Must be specified for OCR optimized Sources</param>
public sealed record CydavioCloudDriveDocument(Guid SourceId, string Name, string Text, string PartKey = null);
