using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public enum RelationCategory
    {
        /// <summary>
        /// Numbers are explicit and may be persisted. Value 5 is not used.
        /// </summary>
        CodeCodeRelation = 0,
        /// <summary>
        /// The same category as <see cref="CodeCodeRelation"/> (codes are tags).
        /// </summary>
        TagTagRelation = CodeCodeRelation,
        QuotationQuotationRelation = 1,
        CodeQuotationRelation = 2,
        MemoQuotationRelation = 3,
        MemoCodeRelation = 4,
        MemoMemoRelation = 6,

        TagDocumentRelation = 7,

        /// <summary>
        /// This type of relation is created virtually and is not persisted. In future this type   
        /// of relation could be persisted. Tupes that are semantically unspecified should use these
        /// relations.
        /// </summary>
        VirtualRelation = 8,

        MemoDocumentRelation = 9,
        MemoGroupRelation = 10,
        MemoNetworkRelation = 11
    }
}
