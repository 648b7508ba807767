namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    /// <summary>
    /// Wizard pages, listed in display order.
    /// </summary>
    public enum Page
    {
        PATTERSELECTION,
        CHOOSECODING,
        SUMMARY,

        /// <summary>
        /// Names the state transitions use for the pattern selection page and for the page that
        /// follows the coding step (the summary).
        /// </summary>
        SELECTION = PATTERSELECTION,
        CODING = SUMMARY
    }
}
