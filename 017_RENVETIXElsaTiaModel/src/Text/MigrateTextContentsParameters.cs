namespace RENVETIX.ElsaTia.Model.Text
{
    /// <summary>
    /// Tells how text contents are saved: as the contents of a document (which gets the analytical
    /// form that quotations refer to) or for another use, such as a memo or a comment.
    /// </summary>
    public sealed class MigrateTextContentsParameters
    {
        private MigrateTextContentsParameters(bool usedForDocument)
        {
            UsedForDocument = usedForDocument;
        }

        /// <summary>
        /// Whether the contents are saved as the contents of a document.
        /// </summary>
        public bool UsedForDocument { get; }

        /// <summary>
        /// For the contents of a document.
        /// </summary>
        public static MigrateTextContentsParameters ForDocumentUsage() => new MigrateTextContentsParameters(true);

        /// <summary>
        /// For contents that are not those of a document (memos, comments).
        /// </summary>
        public static MigrateTextContentsParameters ForNonDocumentUsage() => new MigrateTextContentsParameters(false);
    }
}
