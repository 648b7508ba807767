namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    /// <summary>
    /// Wizard pages, listed in display order.
    /// </summary>
    public enum Page
    {
        PATTERSELECTION,
        CHOOSECODING,
        SUMMARY
    }
}
