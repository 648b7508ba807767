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
        PrefixWithDocName,
        /// <summary>
        /// As short as still identifies the entity (a quotation's number), for references in texts.
        /// </summary>
        ShortReference,
        /// <summary>
        /// The default text in quotation marks, for messages.
        /// </summary>
        WithQuotes,
        /// <summary>
        /// The text that names an ad hoc network of the entity.
        /// </summary>
        AdHocName,
    }
}
