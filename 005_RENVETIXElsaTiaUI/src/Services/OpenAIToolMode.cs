namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// The kind of work an AI tool does. Several names stand for one kind; they name the same value.
/// </summary>
public enum OpenAIToolMode
{
    /// <summary>
    /// AI coding of documents.
    /// </summary>
    Default = 0,
    AICoding = Default,
    Coding = Default,

    /// <summary>
    /// Intentional AI coding (coding with the user's research questions).
    /// </summary>
    Intentional = 1,
    IntentionalCoding = Intentional,

    /// <summary>
    /// Conversational AI on the selected texts.
    /// </summary>
    ConversationalAI = 2,

    /// <summary>
    /// Summary of documents and document groups.
    /// </summary>
    SummarizeDocumentsAndDocumentGroups = 3,
    AIDocumentSummarization = SummarizeDocumentsAndDocumentGroups,

    /// <summary>
    /// Summary of the quotations coded with the selected codes.
    /// </summary>
    AIQuotationSummarization = 4,

    /// <summary>
    /// Summary of memos.
    /// </summary>
    MemosSummary = 5,

    /// <summary>
    /// Summary grounded in the quotations it cites.
    /// </summary>
    GroundedSummary = 6,

    /// <summary>
    /// Sentence by sentence analysis of documents.
    /// </summary>
    SentenceAnalysis = 7,

    /// <summary>
    /// Analysis of memos.
    /// </summary>
    MemoAnalysis = 8,

    /// <summary>
    /// Coding of documents or document groups.
    /// </summary>
    CodingDocumentOrDocumentGroups = 9,

    /// <summary>
    /// Coding of the quotations of codes or code groups.
    /// </summary>
    CodingCodesOrCodeGroups = 10,
}
