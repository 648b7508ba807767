namespace RENVETIX.ElsaTia.UI.Resources
{
    using System.Windows.Media;

    /// <summary>
    /// The program's 32x32 pictures by name, looked up by the icon loader at that size for the
    /// current theme.
    /// </summary>
    public static class Images_32x32
    {
        /// <summary>
        /// The picture of a project view, shown for example while a project opens; null when no
        /// image of that name exists.
        /// </summary>
        public static ImageSource? View_Project => IconLoader.GetImageSource(Size.S32x32, "View_Project");
    }
}
