namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Whether an object was loaded from storage or newly created.
    /// </summary>
    public enum InstantiationReason
    {
        Materialization,
        Creation
    }
}
