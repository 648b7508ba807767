namespace RENVETIX.ElsaTia.ElraVan
{
    public enum ReportType
    {
        /// <summary>
        /// Unspecified is zero, the value of an unset report type.
        /// </summary>
        Unspecified = 0,
        SimpleList = 1,
    }
}
