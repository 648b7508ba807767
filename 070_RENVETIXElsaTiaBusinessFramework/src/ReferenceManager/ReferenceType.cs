namespace RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager
{
    /// <summary>
    /// Specifies the type of a reference as specified by the BibTeX format.
    /// </summary>
    public enum ReferenceType
    {
        /// <summary>
        /// Specifies the "Article".
        /// </summary>
        Article,

        /// <summary>
        /// Specifies the "Book"
        /// </summary>
        Book,

        /// <summary>
        /// Specifie the "Booklet"
        /// </summary>
        Booklet,

        /// <summary>
        /// Specifies the "Conference"
        /// </summary>
        Conference,

        /// <summary>
        /// Specifies the "EBook"
        /// </summary>
        EBook,

        /// <summary>
        /// Specifies the "Inbook"
        /// </summary>
        Inbook,

        /// <summary>
        /// Specifies the "Incollection"
        /// </summary>
        Incollection,

        /// <summary>
        /// Specifies the "Inproceedings"
        /// </summary>
        Inproceedings,

        /// <summary>
        /// Specifies the "TechnicalDocumentation"
        /// </summary>
        TechnicalDocumentation,

        /// <summary>
        /// Specifies the "Mastersthesis"
        /// </summary>
        Mastersthesis,

        /// <summary>
        /// Specifies the "Misc"
        /// </summary>
        Misc,

        /// <summary>
        /// Specifies the "Patent"
        /// </summary>
        Patent,

        /// <summary>
        /// Specifies the "Phdthesis"
        /// </summary>
        Phdthesis,

        /// <summary>
        /// Specifies the "Proceedings"
        /// </summary>
        Proceedings,

        /// <summary>
        /// Specifies the "Periodical"
        /// </summary>
        Periodical,

        /// <summary>
        /// Specifies the "Techreport"
        /// </summary>
        Techreport,

        /// <summary>
        /// Specifies the "Unpublished"
        /// </summary>
        Unpublished,
    }
}
