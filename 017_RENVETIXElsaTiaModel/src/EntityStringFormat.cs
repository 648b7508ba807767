namespace RENVETIX.ElsaTia.Model
{
    /// <summary>
    /// Formats for rendering an entity as text.
    /// </summary>
    public enum EntityStringFormat
    {
        Default,
        Short,
        Long,
        PrefixWithDocName
    }
}
