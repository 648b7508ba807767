namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import
{
    /// <summary>
    /// Default value is Arbitrary, since it is the first member and enum defaults are zero.
    /// </summary>
    public enum MediaUsageType
    {
        Arbitrary,
        Document,
        Transcript,

        /// <summary>
        /// Names the document export uses: a document's own medium is its ancestor, a transcript's
        /// linked multimedia medium its sibling.
        /// </summary>
        Ancestor = Document,
        Sibling = Transcript,

        /// <summary>
        /// Names the media usage label converter uses: recent history is the arbitrary medium (no label).
        /// </summary>
        RECENTHISTORY = Arbitrary,
        DOCUMENT = Document,
        TRANSCRIPT = Transcript
    }
}
