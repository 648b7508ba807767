/*
 * Contract that supplies the text used to create and drop a schema's tables.
 */
namespace RENVETIX.ElsaTia.Data.Sqlite
{
    public interface IDatabaseSchema
    {
        string CreateTablesString { get; }
        string DropTablesString { get; }
    }
}
