namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// How a manager column's values are formatted.
    /// </summary>
    public enum DataFormat
    {
        Text,
        BlockText,
        Integer,
        Percent,
        DateTime
    }
}
