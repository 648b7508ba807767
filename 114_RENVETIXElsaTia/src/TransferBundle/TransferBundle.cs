/*
 * Declares two public enums: bundle version kinds and extraction policies.
 */
namespace RENVETIX.ElsaTia.TransferBundle
{
    public enum BundleVersionType
    {
        /// <summary>
        /// Zero, so default-initialized values read as Unknown.
        /// </summary>
        Unknown = 0,
        A7WithAHtml2 = 1,
        CurrentDesktopWithAHtml2 = 2,
        CurrentMacWithAHtml1 = 3,
        HigherVersion = 4,
        OlderMacVersion = 5
    }

    public enum ExtractionPolicy
    {
        Elements,
        Quotations
    }
}
