namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Whether an object was loaded from storage or newly created.
    /// </summary>
    /// <remarks>
    /// Construction is the loading case as the entities' constructors name it (the constructor logic
    /// is postponed until the stored values are in). Every other name is a created object: recreated
    /// (with a given id), made by the user, by a data transfer or by the program.
    /// </remarks>
    public enum InstantiationReason
    {
        Materialization,
        Creation,

        Construction = Materialization,
        Create = Creation,
        New = Creation,
        Normal = Creation,
        User = Creation,
        DataTransfer = Creation,
        Recreate = Creation,
        Recreation = Creation,
    }
}
