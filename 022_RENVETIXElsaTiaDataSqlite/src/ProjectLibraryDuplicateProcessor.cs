/*
 * Re-keys a project stored in an SQLite library database from one Guid to another, or only renames
 * it, each inside one transaction that is rolled back on any exception, with success reported as a
 * bool. The Guids, the name and an optional password are fixed at construction or through
 * Password, and every private step reads them. Re-keying updates the project's Entities row and
 * Projects row, then writes the new Guid into the project column of each table found through the
 * ForeignKeys schema, plus two fixed tables. SetPassword matches on OldUuid, so it has to run
 * before the Projects ID changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Resources;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite
{
    public class ProjectLibraryDuplicateProcessor
    {
        /// <summary>
        /// Guid written into Entities, Projects and every dependent table by UpdateProject.
        /// </summary>
        private Guid NewUuid;
        /// <summary>
        /// Guid the project has before the change; it selects the Entities row and the Projects row
        /// that receive the name and password.
        /// </summary>
        private Guid OldUuid;
        private string ProjectName;
        /// <summary>
        /// Only the Password setter sets this, so it stays false, and the password step is skipped,
        /// until a password is assigned.
        /// </summary>
        private bool HasPassword;
        private byte[] _Password;
        public byte[] Password
        {
            get => _Password;
            set
            {
                _Password = value;
                // An empty array counts as no password: both public methods then skip SetPassword
                // and leave the stored password as it is.
                HasPassword = value.Length > 0;
            }
        }

        public ProjectLibraryDuplicateProcessor(Guid oldProjectUuid, Guid newProjectUuid, string projectName)
        {
            OldUuid = oldProjectUuid;
            NewUuid = newProjectUuid;
            ProjectName = projectName;
        }

        /// <summary>
        /// Returns true only if every update ran and the commit succeeded. Any exception from Open
        /// onward is swallowed: the transaction is rolled back if it was begun and false is
        /// returned, so the caller gets no error detail.
        /// </summary>
        public bool UpdateProject(string databaseName)
        {
            bool retv = true;
            using (SQLiteConnection connection = (SQLiteConnection)CustomConnectionFactory.CreateConnection(databaseName, true))
            {
                SQLiteTransaction dbTransaction = null;

                try
                {

                    connection.Open();
                    dbTransaction = connection.BeginTransaction();
                    // SetPassword comes first because it matches on OldUuid, which the project
                    // row keeps until the Projects update has run. The project row is re-keyed
                    // next, then the dependent tables.
                    if (HasPassword)
                    {
                        SetPassword(connection);
                    }
                    UpdateProject(connection);
                    UpdateDependentTables(connection);
                    dbTransaction.Commit();
                }
                catch (Exception )
                {
                    // dbTransaction is still null when Open or BeginTransaction throws, hence the
                    // null-conditional call.
                    dbTransaction?.Rollback();
                    retv = false;
                }
            }
            return retv;
        }

        /// <summary>
        /// Renames the project but keeps OldUuid, on which SetPassword matches the project row.
        /// </summary>
        public bool UpdateProjectName(string databaseName)
        {
            // Same transaction and failure handling as UpdateProject. Neither step here changes an
            // ID, so the rename can come before the password write.
            bool retv = true;
            using (SQLiteConnection connection = (SQLiteConnection)CustomConnectionFactory.CreateConnection(databaseName, true))
            {
                SQLiteTransaction dbTransaction = null;

                try
                {

                    connection.Open();
                    dbTransaction = connection.BeginTransaction();
                    UpdateProjectName(connection);
                    if (HasPassword)
                    {
                        SetPassword(connection);
                    }
                    dbTransaction.Commit();
                }
                catch (Exception)
                {
                    dbTransaction?.Rollback();
                    retv = false;
                }
            }
            return retv;
        }

        /// <summary>
        /// Issues one UPDATE per entry from GetTablesWithProject. Table and column names cannot be
        /// SQL parameters, so they are formatted into the text in brackets, and only the Guids are
        /// bound.
        /// </summary>
        private void UpdateDependentTables(SQLiteConnection connection)
        {
            var tables = GetTablesWithProject(connection);
            foreach (var tkv in tables)
            {
                // The only filter is against Guid.Empty: rows holding Guid.Empty keep it, and
                // every other row gets NewUuid, whatever Guid it held before.
                var updateCommand = 
                    string.Format("UPDATE [{0}] SET [{1}] = @uuid where {1} != @nouuid".NlsNeutral(), 
                        tkv.Key,
                        tkv.Value);

                var command = connection.CreateCommand();
                command.CommandText = updateCommand;
                command.CommandType = CommandType.Text;
                var nuuid = command.CreateParameter();
                nuuid.ParameterName = "@uuid".NlsNeutral();
                nuuid.DbType = DbType.Guid;
                nuuid.Value = NewUuid;
                command.Parameters.Add(nuuid);
                var nonuuid = command.CreateParameter();
                nonuuid.ParameterName = "@nouuid".NlsNeutral();
                nonuuid.DbType = DbType.Guid;
                nonuuid.Value = Guid.Empty;
                command.Parameters.Add(nonuuid);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Two statements: the Entities row found by OldUuid gets NewUuid and ProjectName, then the
        /// Projects ID column gets NewUuid.
        /// </summary>
        private void UpdateProject(SQLiteConnection connection)
        {
            var updateCommand =
                "UPDATE [Entities] SET [ID] = @nuuid, [Name] = @pname where [ID] = @ouuid".NlsNeutral();

            var command = connection.CreateCommand();
            command.CommandText = updateCommand;
            command.CommandType = CommandType.Text;
            var nuuid = command.CreateParameter();
            nuuid.ParameterName = "@nuuid".NlsNeutral();
            nuuid.DbType = DbType.Guid;
            nuuid.Value = NewUuid;
            command.Parameters.Add(nuuid);
            var ouuid = command.CreateParameter();
            ouuid.ParameterName = "@ouuid".NlsNeutral();
            ouuid.DbType = DbType.Guid;
            ouuid.Value = OldUuid;
            command.Parameters.Add(ouuid);
            var name = command.CreateParameter();
            name.ParameterName = "@pname".NlsNeutral();
            name.DbType = DbType.String;
            name.Value = ProjectName;
            command.Parameters.Add(name);
            command.ExecuteNonQuery();

            var updateCommand2 =
                "UPDATE [Projects] SET [ID] = @nuuid".NlsNeutral();

            var command2 = connection.CreateCommand();
            command2.CommandText = updateCommand2;
            command2.CommandType = CommandType.Text;
            nuuid = command2.CreateParameter();
            nuuid.ParameterName = "@nuuid".NlsNeutral();
            nuuid.DbType = DbType.Guid;
            nuuid.Value = NewUuid;
            command2.Parameters.Add(nuuid);
            command2.ExecuteNonQuery();
        }

        /// <summary>
        /// Changes only the Name of the Entities row whose ID is OldUuid. If no row matches, zero
        /// rows change and nothing throws, so UpdateProjectName still returns true.
        /// </summary>
        private void UpdateProjectName(SQLiteConnection connection)
        {
            var updateCommand =
                "UPDATE [Entities] SET [Name] = @pname where [ID] = @ouuid".NlsNeutral();

            var command = connection.CreateCommand();
            command.CommandText = updateCommand;
            command.CommandType = CommandType.Text;

            var ouuid = command.CreateParameter();
            ouuid.ParameterName = "@ouuid".NlsNeutral();
            ouuid.DbType = DbType.Guid;
            ouuid.Value = OldUuid;
            command.Parameters.Add(ouuid);
            var name = command.CreateParameter();
            name.ParameterName = "@pname".NlsNeutral();
            name.DbType = DbType.String;
            name.Value = ProjectName;
            command.Parameters.Add(name);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the Password bytes as a binary value into the Projects row whose ID is OldUuid. A
        /// missing row also means zero rows changed and no exception.
        /// </summary>
        private void SetPassword(SQLiteConnection connection)
        {
            var updateCommand =
                "UPDATE [Projects] SET [Password] = @passwd where [ID] = @ouuid".NlsNeutral();

            var command = connection.CreateCommand();
            command.CommandText = updateCommand;
            command.CommandType = CommandType.Text;

            var ouuid = command.CreateParameter();
            ouuid.ParameterName = "@ouuid".NlsNeutral();
            ouuid.DbType = DbType.Guid;
            ouuid.Value = OldUuid;
            command.Parameters.Add(ouuid);
            var passwd = command.CreateParameter();
            passwd.ParameterName = "@passwd".NlsNeutral();
            passwd.DbType = DbType.Binary;
            passwd.Value = Password;
            command.Parameters.Add(passwd);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Maps table name to referencing column. Each foreign key in the SQLite ForeignKeys schema
        /// that points at column Id of table Projects adds its source table and column. Example: a
        /// key Notes.ProjectRef to Projects.Id yields {Notes: ProjectRef, Tags: ProjectId,
        /// ColorDefinitions: ProjectId}.
        /// </summary>
        private Dictionary<string, string> GetTablesWithProject(SQLiteConnection connection)
        {
            Dictionary<string, string> retv = new Dictionary<string, string>();

            var tables = connection.GetSchema("ForeignKeys".NlsNeutral());
            if (tables != null)
            {
                // -1 marks a schema column that was not found. The row scan runs only if all four
                // were located; otherwise only the two fixed tables below are returned.
                int tableNameOrdinal = -1;
                int fKeyFromColumnOrdinal = -1;
                int fKeyToTableOrdinal = -1;
                int fKeyToColumn = -1;

                foreach (DataColumn col in tables.Columns)
                {
                    switch (col.ColumnName)
                    {
                        case "TABLE_NAME":
                            tableNameOrdinal = col.Ordinal;
                            break;
                        case "FKEY_FROM_COLUMN":
                            fKeyFromColumnOrdinal = col.Ordinal;
                            break;
                        case "FKEY_TO_TABLE":
                            fKeyToTableOrdinal = col.Ordinal;
                            break;
                        case "FKEY_TO_COLUMN":
                            fKeyToColumn = col.Ordinal;
                            break;
                    }
                }

                if (tableNameOrdinal != -1 && fKeyFromColumnOrdinal != -1 && fKeyToTableOrdinal != -1 && fKeyToColumn != -1)
                {
                    foreach (DataRow row in tables.Rows)
                    {
                        var toTable = (string)row.ItemArray[fKeyToTableOrdinal];
                        var toColumn = (string)row.ItemArray[fKeyToColumn];
                        // String == compares ordinally and case-sensitively, so the schema's names
                        // must match these exactly.
                        if (toTable == "Projects".NlsNeutral() && toColumn == "Id".NlsNeutral())
                        {
                            var tableName = (string)row.ItemArray[tableNameOrdinal];
                            var columnName = (string)row.ItemArray[fKeyFromColumnOrdinal];
                            // Add throws if one table has two foreign keys to Projects.Id; inside
                            // UpdateProject that ends in rollback and false.
                            retv.Add(tableName, columnName);
                        }
                    }
                }
            }

            // These two tables are always included, so the map is never empty. A table the schema
            // already listed keeps the column name found there.
            if (!retv.ContainsKey("Tags".NlsNeutral()))
            {
                retv.Add("Tags".NlsNeutral(), "ProjectId".NlsNeutral());
            }
            if (!retv.ContainsKey("ColorDefinitions".NlsNeutral()))
            {
                retv.Add("ColorDefinitions".NlsNeutral(), "ProjectId".NlsNeutral());
            }

            return retv;
        }


    }
}
