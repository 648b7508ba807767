namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Button showing an icon loaded by name, as the high-contrast image button does; dialogs use
    /// it for small picker, copy and help buttons.
    /// </summary>
    public class ImageButton : HighContrastImageButton
    {
    }
}
