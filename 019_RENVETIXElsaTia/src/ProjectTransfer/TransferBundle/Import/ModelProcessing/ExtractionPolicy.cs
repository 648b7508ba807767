/*
 * Chooses between two extraction policies; Elements is zero, so it is the default.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing
{
public enum ExtractionPolicy
{
    Elements,
    Quotations
}
}
