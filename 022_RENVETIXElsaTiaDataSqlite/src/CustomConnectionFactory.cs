/*
 * Builds unopened SQLite connections for a database file, with foreign key enforcement off and
 * GUIDs stored as binary. The instance method is the Entity Framework connection factory entry
 * point and, like CreateConnectionForOpen, requires the file to already exist; only the static
 * two-argument form can allow a missing file.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;

namespace RENVETIX.ElsaTia.Data.Sqlite
{
    public class CustomConnectionFactory : IDbConnectionFactory
    {
        public static DbConnection CreateConnection(string nameOrConnectionString, bool failIfMissing)
        {
            var sb = new SQLiteConnectionStringBuilder();

            var conn = new SQLiteConnection();

            // A null argument throws here, before any connection setting is applied.
            nameOrConnectionString = nameOrConnectionString.Trim();

            // The whole trimmed argument becomes the data source, so it is used as a file path
            // rather than parsed as a full connection string.
            sb.DataSource = nameOrConnectionString;
            sb.FailIfMissing = failIfMissing;
            sb.ForeignKeys = false;
            sb.BinaryGUID = true;
            conn.ParseViaFramework = true;
            conn.ConnectionString = sb.ConnectionString;
            return conn;
        }

        public static DbConnection CreateConnectionForOpen(string nameOrConnectionString)
        {
            return CreateConnection(nameOrConnectionString, true);
        }

        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            return CreateConnection(nameOrConnectionString, true);
        }
    }

}
