namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Archive is member 0, so an unset field reads as Archive rather than Other.
    /// </summary>
    public enum MediaFileType
    {
        Archive,
        Audio,
        Binary,
        Graphic,
        Other,
        PDF,
        Text,
        Video,
        WorkSheet,
        Database,

        /// <summary>
        /// The callers' name for graphics.
        /// </summary>
        Image = Graphic,
    }
}
