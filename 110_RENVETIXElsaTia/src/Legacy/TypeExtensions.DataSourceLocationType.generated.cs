/*
 * Lists where a data source lives; Unknown is zero, the default value.
 */
namespace RENVETIX.ElsaTia.Legacy
{
    public enum DataSourceLocationType
    {
        Unknown = 0,
        Memo = 1,
        Embedded = 2,
        ManagedFile = 3,
        ManagedDocument = 4,
        Linked = 5,
        Url = 6
    }
}
