namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    /// <summary>
    /// How LoadFile brings a file into an HTML document.
    /// </summary>
    public enum LoadFileMode
    {
        /// <summary>
        /// The file is read as a stream and loaded with its file URL as base URL, so relative
        /// links resolve against the file's folder. In any other mode the engine loads the file
        /// itself through IPersistFile.
        /// </summary>
        UseAtlasScheme = 1,
    }
}
