namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    enum CssOrigin
    {
        /// <summary>
        /// Zero is the default, so an unset origin reads as Unknown.
        /// </summary>
        Unknown = 0,

        // user agent: lowest priority
        UserAgent,

        // user: normal declarations
        UserNormal,

        // author
        AuthorNormal,
        /// <summary>
        /// Ranked above user normal but below user important, as in the CSS cascade.
        /// </summary>
        AuthorImportant,

        // user: important declarations
        UserImportant,
    }
}
