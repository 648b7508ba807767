namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    /// <summary>
    /// Allowed Document Type results
    /// </summary>
    public enum AllowedDocumentType
    {
        /// <summary>
        /// Local document
        /// </summary>
        Document,
        /// <summary>
        /// OnlINE interview
        /// </summary>
        Interview,
        /// <summary>
        /// Focus Group
        /// </summary>
        FocusGroup,
        /// <summary>
        /// Field notes
        /// </summary>
        FieldNote,
        /// <summary>
        /// Survey results
        /// </summary>
        Survey,
        /// <summary>
        /// Social media
        /// </summary>
        SocialMedia,
        /// <summary>
        /// Online Speech
        /// </summary>
        Speech,
        /// <summary>
        /// Narratives
        /// </summary>
        Narrative,
        /// <summary>
        /// Blog
        /// </summary>
        Blog,
        /// <summary>
        /// online Newspaper article
        /// </summary>
        Newspaper,
        /// <summary>
        /// Book
        /// </summary>
        Book,
        /// <summary>
        /// A Public Service
        /// </summary>
        PublicService,
        /// <summary>
        /// Diary
        /// </summary>
        Diary,
        /// <summary>
        /// Journal
        /// </summary>
        Journal,
        /// <summary>
        /// Government document
        /// </summary>
        Government,
        /// <summary>
        /// Organizational document
        /// </summary>
        Organizational,
        /// <summary>
        /// General Objective Review
        /// </summary>
        ProductReview,
        /// <summary>
        /// Subjective Entertainment review
        /// </summary>
        EntertainmentReview,
        /// <summary>
        /// A Legal Contract
        /// </summary>
        LegalContract,
        /// <summary>
        /// A Policy
        /// </summary>
        LegalRule,
        /// <summary>
        /// A Law established by a governmental or educational institution
        /// </summary>
        LegalRegulation,
        /// <summary>
        /// Literary Book
        /// </summary>
        LiteratureBook,
        /// <summary>
        /// A poem
        /// </summary>
        LiteraturePoem,
        /// <summary>
        /// A Song
        /// </summary>
        MusicLyrics
    }
}
