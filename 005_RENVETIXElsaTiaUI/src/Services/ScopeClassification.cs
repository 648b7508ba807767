namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// What kind of scope the entities handed to a tool (word cruncher, concepts, opinion mining,
/// quotation insertion, context menus) come from. Tools choose their search, labels and
/// reports by it.
/// </summary>
public enum ScopeClassification
{
    /// <summary>No scope given.</summary>
    None,
    /// <summary>The scope could not be determined.</summary>
    Indeterminate,
    /// <summary>The scope is not defined.</summary>
    Undefined,
    /// <summary>The default scope of a context menu.</summary>
    Default,
    /// <summary>A general scope, such as a folder of mixed items.</summary>
    General,
    /// <summary>Any single entity.</summary>
    Entity,

    /// <summary>One document.</summary>
    Document,
    /// <summary>One document, chosen as the only scope.</summary>
    SingleDocument,
    /// <summary>Several documents.</summary>
    Documents,
    /// <summary>A document as scope of a context menu.</summary>
    DocumentScope,
    /// <summary>Documents given by a filter.</summary>
    DocumentFilter,
    /// <summary>One document group.</summary>
    DocumentGroup,
    /// <summary>Several document groups.</summary>
    DocumentGroups,
    /// <summary>Document groups as scope of a context menu.</summary>
    DocumentGroupsContextMenu,
    /// <summary>Documents, as counted in word lists.</summary>
    PrimDoc,
    /// <summary>Document groups, as counted in word lists.</summary>
    PrimDocGroup,
    /// <summary>Word list entries ordered by document.</summary>
    ByDocumentOrder,

    /// <summary>One quotation.</summary>
    Quotation,
    /// <summary>Several quotations.</summary>
    Quotations,
    /// <summary>A quotation as text object.</summary>
    TextObject,
    /// <summary>Word list entries ordered by quotation.</summary>
    ByQuotationOrder,

    /// <summary>One code.</summary>
    Code,
    /// <summary>Several codes.</summary>
    Codes,
    /// <summary>One code group.</summary>
    CodeGroup,
    /// <summary>Several code groups.</summary>
    CodeGroups,
    /// <summary>One tag (code).</summary>
    Tag,
    /// <summary>Several tags (codes).</summary>
    Tags,
    /// <summary>One tag group.</summary>
    TagGroup,
    /// <summary>Several tag groups.</summary>
    TagGroups,

    /// <summary>One memo.</summary>
    Memo,
    /// <summary>Several memos.</summary>
    Memos,
    /// <summary>A memo mapped to other items.</summary>
    MappedMemo,
    /// <summary>One memo group.</summary>
    MemoGroup,
    /// <summary>Several memo groups.</summary>
    MemoGroups,
    /// <summary>A family (group) of items.</summary>
    Familiy,

    /// <summary>Several networks.</summary>
    Networks,
    /// <summary>Several network views.</summary>
    NetworkViews,
    /// <summary>Several network groups.</summary>
    NetworkGroups,
    /// <summary>Several network view groups.</summary>
    NetworkViewGroups,

    /// <summary>Folders.</summary>
    Folders
}
