/*
 * Reasons a mobile bundle import fails, including a missing data source.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import.ModelProcessing;

public enum MobileBundleFailureReason
    {
    None, 
    Unspecified,
    DataSourceMissing
    }
