namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Values that pages of several modules share.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The delimiters of a CSV file that the user can choose from, by the neutral name that the
        /// separator setting (CSVSeperatorType) reads back from text.
        /// </summary>
        public static class DelimiterCharacters
        {
            /// <summary>
            /// The tab character.
            /// </summary>
            public const string Tab = "Tab";

            /// <summary>
            /// The comma.
            /// </summary>
            public const string Comma = "Comma";

            /// <summary>
            /// The semicolon.
            /// </summary>
            public const string Semicolon = "Semicolon";
        }
    }
}
