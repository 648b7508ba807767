namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Result of checking that a handle's content is present and still matches its stored
    /// identifier. Setters are used by the validation code to record each failure.
    /// </summary>
    public class ContentValidationResult
    {
        /// <summary>
        /// All flags start false and DifferentContentIdentifier starts null. ContentIsValid is
        /// still false while Provider or Handle is null.
        /// </summary>
        public ContentValidationResult(IReadContentProvider provider, MediaContentHandle handle)
        {
            Provider = provider;
            Handle = handle;
        }
        /// <summary>
        /// The IReadContentProvider tested to access the content.
        /// </summary>
        public IReadContentProvider Provider { get; }
        /// <summary>
        /// The MediaContentHandle with the ContentIdentifier tested to access the content.
        /// </summary>
        public MediaContentHandle Handle { get; }
        /// <summary>
        /// True if Handle is null or misses a valid ContentIdentifier
        /// </summary>
        public bool HandleIsBroken { get; set; }
        /// <summary>
        /// True if content is not present, i.e. there is no content at the location that was accessed
        /// </summary>
        public bool ContentNotExists { get; set; }
        /// <summary>
        /// True if IReadAccess.WithCotentReadAccessDo does not find an existing file
        /// meaning that necessary folders are missing.
        /// </summary>
        public bool ContentBaseFolderIsMissing { get; set; }
        /// <summary>
        /// null if MD5 is valid otherwise this may contain the MD5 of the existing content.
        /// MD5 is only validated for existing contents.
        /// </summary>
        public ContentIdentifier? DifferentContentIdentifier { get; set; }
        /// <summary>
        /// True if file is valid, i.e. a readable file exists at the content location, the size and the MD5 are valid
        /// </summary>
        public bool ContentIsValid => Provider != null && Handle != null && !HandleIsBroken && !ContentNotExists && !ContentBaseFolderIsMissing &&
                                      !DifferentContentIdentifier.HasValue;
    }
}
