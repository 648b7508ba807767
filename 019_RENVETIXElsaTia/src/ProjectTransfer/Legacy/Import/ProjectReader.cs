/*
 * Enums for legacy import: what to extract and how documents map.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

public enum ExtractionPolicy { Elements, Quotations }

public enum DocumentMappingType
{
    Unknown,
    Memo,
    Embedded,
    LegacyEmbedded,
    Managed,
    Linked
}
