namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import
{
    /// <summary>
    /// Default value is Arbitrary, since it is the first member and enum defaults are zero.
    /// </summary>
    public enum MediaUsageType
    {
        Arbitrary,
        Document,
        Transcript
    }
}
