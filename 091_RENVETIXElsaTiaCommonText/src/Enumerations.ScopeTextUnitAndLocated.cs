namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Kind of entity that defines a scope.
    /// </summary>
    public enum ScopeEntityClassification
    {
        /// <summary>
        /// None
        /// </summary>
        None,
        /// <summary>
        /// Document
        /// </summary>
        Document,
        /// <summary>
        /// DocumentGroup
        /// </summary>
        DocumentGroup,
        /// <summary>
        /// Tag
        /// </summary>
        Tag,
        /// <summary>
        /// TagGroup
        /// </summary>
        TagGroup,
        /// <summary>
        /// Memo
        /// </summary>
        Memo,
        /// <summary>
        /// MemoGroup
        /// </summary>
        MemoGroup,
        /// <summary>
        /// Network
        /// </summary>
        Network,
        /// <summary>
        /// NetworkGroup
        /// </summary>
        NetworkGroup,
        /// <summary>
        /// Quotation
        /// </summary>
        Quotation,
        /// <summary>
        /// Same as <see cref="Document"/>.
        /// </summary>
        Documents = Document,
        /// <summary>
        /// Same as <see cref="Document"/>.
        /// </summary>
        AllDocuments = Document,
        /// <summary>
        /// Same as <see cref="DocumentGroup"/>.
        /// </summary>
        DocumentGroups = DocumentGroup,
        /// <summary>
        /// Same as <see cref="Tag"/>.
        /// </summary>
        Codes = Tag,
        /// <summary>
        /// Same as <see cref="Quotation"/>.
        /// </summary>
        Quotations = Quotation,
    }

    /// <summary>
    /// Unit by which text is enumerated.
    /// </summary>
    public enum TextEnumerationType
    {
        Word,
        Sentence,
        Paragraph,
        Chapter,
        Page,
        Document,
        /// <summary>
        /// The characters in the order they are seen on the page (a PDF page's reading layout).
        /// </summary>
        VisualOrder
    }
}
namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
    /// <summary>
    /// Picks the side of a code unit a position attaches to: Before puts it at the unit's start and
    /// After at its end.
    /// </summary>
    public enum Located
    {
        Before,
        After,
        /// <summary>
        /// Same as <see cref="Before"/>: the start of the unit.
        /// </summary>
        Start = Before,
        /// <summary>
        /// Same as <see cref="After"/>: the end of the unit.
        /// </summary>
        End = After,
        /// <summary>
        /// Same as <see cref="Before"/>.
        /// </summary>
        RunStart = Before,
        /// <summary>
        /// Same as <see cref="After"/>.
        /// </summary>
        RunEnd = After,
    }
}
