/*
 * Lists transfer bundle version kinds; Unknown is zero, so it is the enum's default value.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing
{
    public enum BundleVersionType
    {
        Unknown,
        A7WithAHtml2,
        CurrentDesktopWithAHtml2,
        CurrentMacWithAHtml1,
        HigherVersion,
        OlderMacVersion
    }
}
