namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    /// <summary>
    /// Type of Label Code
    /// </summary>
    public enum Label
    {
        /// <summary>
        /// Unspecified
        /// </summary>
        Unspecified = 0,
        /// <summary>
        /// Person
        /// </summary>
        Person = 1,
        /// <summary>
        /// Organization
        /// </summary>
        Organization = 2,
        /// <summary>
        /// Location
        /// </summary>
        Location = 3,
        /// <summary>
        /// Miscellaneous
        /// </summary>
        Miscellaneous = 4,
        /// <summary>
        /// Names callers use: People for Person; Other and O (outside any entity) for Unspecified.
        /// </summary>
        People = Person, Other = Unspecified, O = Unspecified
    }
}
