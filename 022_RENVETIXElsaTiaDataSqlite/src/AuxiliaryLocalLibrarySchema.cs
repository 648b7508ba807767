/*
 * Describes a local library database at schema version 27, whose creation script writes the
 * version table, then a row recording 27, then the tables from a resource script.
 */
namespace RENVETIX.ElsaTia.Data.Sqlite
{
    public class AuxiliaryLocalLibrarySchema : IDatabaseSchema
    {
        public int SchemaVersion { get; }
        public string CreatDatabaseTablesString { get; }

        public AuxiliaryLocalLibrarySchema()
        {
            SchemaVersion = 27;
            CreatDatabaseTablesString = Properties.Resources.CreateLocalDatabaseTables_A22_v27;
        }

        public string CreateTablesString => Properties.Resources.CreateSchemaVersionTableScript + LocalDatabaseSchema.GetInsertCurrentVersionSQL(SchemaVersion) + CreatDatabaseTablesString;

        public string DropTablesString => Properties.Resources.DropLocalDatabaseTables;
    }
}
