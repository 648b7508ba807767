namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
    /// <summary>
    /// The agreement method
    /// </summary>
    public enum ExportMethod
    {
        /// <summary>
        /// Unknown is the default value of the enum.
        /// </summary>
        Unknown,
        Holsti,
        PercentAgreement,
        FleissK,
        KrippendorffAlpha
    }
}
