namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    /// <summary>
    /// A member of a model class: a property or a relation. A class definition registers its
    /// members under their <see cref="Name"/>.
    /// </summary>
    public interface IMemberDefinition
    {
        /// <summary>
        /// Name of the member, unique within its class.
        /// </summary>
        string Name { get; }
    }
}
