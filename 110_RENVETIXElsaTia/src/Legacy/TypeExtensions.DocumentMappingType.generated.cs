/*
 * Lists how a document is mapped; an unset value reads as Unknown.
 */
namespace RENVETIX.ElsaTia.Legacy
{
    public enum DocumentMappingType
    {
        Unknown = 0,
        Memo = 1,
        Embedded = 2,
        LegacyEmbedded = 3,
        Managed = 4,
        Linked = 5
    }
}
