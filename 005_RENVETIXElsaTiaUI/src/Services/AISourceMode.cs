namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// What an AI tool takes its text from. Several names stand for one source; they name the same value.
/// </summary>
public enum AISourceMode
{
    /// <summary>
    /// No source chosen.
    /// </summary>
    None = 0,

    /// <summary>
    /// The text of the selected documents.
    /// </summary>
    Documents = 1,
    Document = Documents,
    MultipleDocuments = Documents,
    OriginTexts = Documents,

    /// <summary>
    /// The text of the quotations coded with the selected codes.
    /// </summary>
    Codes = 2,
    Code = Codes,
    Tag = Codes,
    SelectableProjectEntity = Codes,
    Analyze = Codes,

    /// <summary>
    /// Every source the selection offers.
    /// </summary>
    All = 3,
}
