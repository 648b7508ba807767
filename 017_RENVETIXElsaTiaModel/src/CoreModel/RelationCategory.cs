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
        MemoNetworkRelation = 11,

        /// <summary>
        /// Names callers use for the categories above (the project's default relation types and
        /// the link rules name them so).
        /// </summary>
        Concept = CodeCodeRelation, Semantic = CodeCodeRelation,
        Hyperlink = QuotationQuotationRelation, ContentRelation = QuotationQuotationRelation,
        ConceptToDocument = CodeQuotationRelation, Coding = CodeQuotationRelation, CodesQuotation = CodeQuotationRelation, CodingRelation = CodeQuotationRelation,
        /// <summary>
        /// Codings that each coder of an intercoder reliability project keeps apart.
        /// </summary>
        Coder = CodeQuotationRelation, IntercoderReliability = CodeQuotationRelation,
        MiscToDocument = MemoQuotationRelation, MemoQuotation = MemoQuotationRelation,
        MiscToConcept = MemoCodeRelation, MemoCode = MemoCodeRelation,
        /// <summary>
        /// Memos linked to a code comment on it.
        /// </summary>
        Commenting = MemoCodeRelation,
        MiscToMisc = MemoMemoRelation, MemoMemo = MemoMemoRelation,
        ConceptToPrimaryDocument = TagDocumentRelation,
        MiscToPrimaryDocument = MemoDocumentRelation, MemoDocument = MemoDocumentRelation,
        MiscToGroup = MemoGroupRelation, MemoGroup = MemoGroupRelation,
        MiscToNetwork = MemoNetworkRelation, MemoNetwork = MemoNetworkRelation,

        /// <summary>
        /// Categories that callers name without saying which of the above they are (the repair of
        /// unnamed relation types, the social media defaults); each has its own number.
        /// </summary>
        Symmetric = 12,
        Antisymmetric = 13,
        Regular = 14,
        Asymmetric = 15,

        /// <summary>
        /// More names callers use for the categories above: hyperlinks between quotations,
        /// relations from codes, codings, memo links and the network editor's virtual relations.
        /// </summary>
        HYPERLINK = QuotationQuotationRelation, Hyper = QuotationQuotationRelation, HyperLink = QuotationQuotationRelation,
        HyperlinkRelation = QuotationQuotationRelation, QuotationQuotation = QuotationQuotationRelation,
        CodeCode = CodeCodeRelation, TagTag = CodeCodeRelation, TagRelation = CodeCodeRelation,
        CODE = CodeQuotationRelation, CODING = CodeQuotationRelation,
        CodeMemo = MemoCodeRelation,
        MemoLink = MemoQuotationRelation,
        Virtual = VirtualRelation,

        /// <summary>
        /// The built-in relations that a quotation drop handles like codings; it has its own
        /// number.
        /// </summary>
        BUILT_IN = 16,

        /// <summary>
        /// Names the relation type managers and the link views give the two kinds of first-class
        /// relations: relations between codes, and free relations (hyperlinks) between quotations.
        /// </summary>
        Code = CodeCodeRelation, CodeCategory = CodeCodeRelation,
        Free = QuotationQuotationRelation, Category1Relation = QuotationQuotationRelation,
        CoOccurrenceCategory = QuotationQuotationRelation,

        /// <summary>
        /// User-defined (explicit) relations between codes, beside hyperlinks in the network editor
        /// and the test data generator.
        /// </summary>
        UserRelation = CodeCodeRelation, Explicit = CodeCodeRelation,

        /// <summary>
        /// Internal relations that the network editor draws (paths, their first and second
        /// members, custom and delegation relations); they stand in the same switches as
        /// <see cref="VirtualRelation"/>, so each has its own number.
        /// </summary>
        Path = 17,
        Prime = 18,
        First = 19,
        Second = 20,
        ConnectedToPreviousCodeInPath = 21,
        CustomTransient = 22,
        Custom = 23,
        CustomSymmetric = 24,
        DelegationPrime = 25,
        DelegationSecond = 26,
    }
}
