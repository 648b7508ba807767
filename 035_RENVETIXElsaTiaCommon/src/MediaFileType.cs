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
        /// Another name of <see cref="Graphic"/>.
        /// </summary>
        Image = Graphic,
    }
}
