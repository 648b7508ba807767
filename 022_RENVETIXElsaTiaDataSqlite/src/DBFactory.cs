/*
 * Inspects, creates and copies SQLite database files through connections from
 * CustomConnectionFactory. GetSchemaVersion reads the version stored in the SchemaVersions table
 * and records in the static SchemaValid flag whether one was found. CreateDatabase runs a schema's
 * whole creation script on a connection allowed to create a new file. CloneProjectLibrary copies
 * an existing database into a target file with the SQLite online backup call and then checks that
 * the target file is non-empty.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Dapper;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite
{
    public class DBFactory
    {
        /// <summary>
        /// Static and shared by every caller; it reflects the last GetSchemaVersion call, false
        /// when the version table or its row was missing.
        /// </summary>
        public static bool SchemaValid { get; set; }

        public static int GetSchemaVersion(DbConnection connection)
        {
            // Checking sqlite_master first lets a database without the version table yield 0
            // instead of failing on a query against a missing table.
            string sql = "SELECT name, type FROM sqlite_master WHERE [type]='table' AND [tbl_name]='SchemaVersions'".NlsNeutral();

            var schemaVersionTables = connection.Query<Master>(sql);

            if (schemaVersionTables.Count() == 0)
            {
                SchemaValid = false;
                return 0;
            }

            // Single below throws when SchemaVersions holds more than one row, so the table is
            // expected to hold exactly one.
            var v = connection.Query<Version>(string.Format("SELECT [CurrentVersion] FROM [SchemaVersions]".NlsNeutral()));

            if (v.Count() == 0)
            {
                SchemaValid = false;
                return 0;
            }
            else
            {
                SchemaValid = true;
                return v.Single().CurrentVersion;
            }
        }
        public static bool DatabaseExists(string dataSource)
        {
            // This connection has FailIfMissing set, so a missing file makes Open throw and the
            // method returns false; any other open failure also returns false.
            using (var connection = new CustomConnectionFactory().CreateConnection(dataSource))
            {
                try
                {
                    connection.Open();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void CreateDatabase(string dataSource, IDatabaseSchema schema)
        {
            // FailIfMissing is false here, so opening creates the file when it does not exist.
            using (var connection = CustomConnectionFactory.CreateConnection(dataSource, false) as SQLiteConnection)
            {
                connection.Open();
                CreateTables(connection, schema);
            }
        }

        private void CreateTables(DbConnection connection, IDatabaseSchema schema)
        {
            using (var command = connection.CreateCommand())
            {
                // The schema's whole script, possibly many statements, is sent as a single
                // command.
                command.CommandText = schema.CreateTablesString;
                command.ExecuteNonQuery();
            }
        }

        public bool CloneProjectLibrary(string source, string target)
        {
            bool success = true;
            // The source must exist, while the target connection below may create its file.
            using (SQLiteConnection origin = (SQLiteConnection)CustomConnectionFactory.CreateConnection(source, true))
            {
                origin.Open();
                SQLiteConnectionStringBuilder connectionString = new SQLiteConnectionStringBuilder();
                using (SQLiteConnection destination = (SQLiteConnection)CustomConnectionFactory.CreateConnection(target, false))
                {
                    destination.Open();
                    // Copies the main database of origin into destination; -1 pages copies all
                    // pages in one step, with no progress callback.
                    origin.BackupDatabase(destination, "Main".NlsNeutral(), "Main".NlsNeutral(), -1, null, -1);
                }
                // Runs after the destination connection is disposed; a failed check throws instead
                // of returning false, so the method either returns true or throws.
                if (!CheckSuccessfullCloning(target))
                {
                    throw new Exception("Database is not cloned".NlsNeutral());
                }
            }

            return success;
        }

        /// <summary>
        /// A copy is considered valid only when the file is not empty. An empty
        /// or unreadable file counts as a failed clone.
        /// </summary>
        private bool CheckSuccessfullCloning(string targetFileName)
        {
            bool sucess;
            if (File.Exists(targetFileName))
            {
                try
                {
                    FileInfo info = new FileInfo(targetFileName);
                    sucess = info.Length > 0;
                }
                catch (Exception)
                {
                    sucess = false;
                }
            }
            else
            {
                return false;
            }

            return sucess;
        }

        /// <summary>
        /// Row shapes Dapper fills from the two queries above; their field names match the selected
        /// columns.
        /// </summary>
        private struct Master
        {
            public string Name;
            public string Type;
        }

        private struct Version
        {
            public int CurrentVersion;
        }
    }
}
