namespace RENVETIX.ElsaTia.UI.ToolBars
{
    /// <summary>
    /// The size in which a toolbar button is shown.
    /// </summary>
    public enum ToolbarButtonSize
    {
        Medium
    }
}
