#region Using Directives

using System;
using System.Data.Common;
using System.Linq;
using Dapper;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data.Sqlite.Properties;

#endregion

namespace RENVETIX.ElsaTia.Data.Sqlite;

using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

/// <summary>
/// Schema versions 19 through CurrentSchemaVersion are treated as compatible; older databases must
/// be upgraded step by step with Update.
/// </summary>
public class LocalDatabaseSchema : IDatabaseSchema
{
    /// <summary>
    /// Raising this value requires a matching case in Update, otherwise the upgrade loop reaches
    /// the default branch and throws.
    /// </summary>
    public const int CurrentSchemaVersion = 29;
        
    #region IDatabaseSchema implementation

    public string CreateTablesString
    {
        get
        {
            // The version table is created and seeded before the tables themselves, so a new
            // database starts at the current version.
            return
                Resources.CreateSchemaVersionTableScript +
                GetInsertCurrentVersionSQL(CurrentSchemaVersion) +
                Resources.CreateLocalDatabaseTables;
        }
    }

    public string DropTablesString => Resources.DropLocalDatabaseTables;

    #endregion
    #region Check Version

    /// <summary>
    /// Checks whether this client library is compatible with the Databse identified by the
    /// <paramref name="connectionString"/> or not. 
    /// </summary>
    /// <param name="connectionString">The connection string to the Local Database.</param>
    /// <returns>True if the program version can securely operate this database; otherwise false.</returns>
    public static bool CheckCurrentVersion(string connectionString)
    {
        // Any failure while opening or reading the version is reported as incompatible instead of
        // throwing.
        bool version = false;
        var connection = new CustomConnectionFactory().CreateConnection(connectionString);
        using (connection)
        {
            try
            {
                connection.Open();
                version = CheckCurrentVersion(connection);
            }
            catch (Exception)
            { return false; }
        }
        return version;
    }

    /// <summary>
    /// Checks whether this client library is compatible with the <paramref name="connection"/> or not. 
    /// </summary>
    /// <param name="connection">The Local Database connection.</param>
    /// <returns>True if the program version can securely operate this database; otherwise false.</returns>
    public static bool CheckCurrentVersion(DbConnection connection) => CheckCurrentVersion(DBFactory.GetSchemaVersion(connection));

    /// <summary>
    /// Checks whether this client library is compatible with the Databse identified by the
    /// <paramref name="connectionString"/> or not. 
    /// </summary>
    /// <param name="connectionString">The connection string to the Local Database.</param>
    public static void VerifyCurrentVersion(string connectionString)
    {
        var connection = new CustomConnectionFactory().CreateConnection(connectionString);
        using (connection)
        {
            connection.Open();
            VerifyCurrentVersion(connection);
        }
    }

    /// <summary>
    /// Checks whether this client library is compatible with the <paramref name="connection"/> or not. 
    /// </summary>
    /// <param name="connection">The Local Database connection.</param>
    /// <exception cref="InvalidOperationException">
    /// Thrown if the program version is less than the minimum supported version required.
    /// </exception>
    public static void VerifyCurrentVersion(DbConnection connection)
    {
        if (!CheckCurrentVersion(DBFactory.GetSchemaVersion(connection)))
        {
            throw new InvalidOperationException(StringExtensions.NlsNeutral("The Local library version is incompatible with the program version"));
        }
    }

    /// <summary>
    /// The range is taken as inclusive at both ends, for example 19 and 29 both pass while 18 and
    /// 30 fail.
    /// </summary>
    private static bool CheckCurrentVersion(int databaseVersion)
    {
        return (databaseVersion.IsBetween(19, CurrentSchemaVersion));
    }

    #endregion
    #region Update

    /// <summary>
    /// Updates the local database identified by the provided <paramref name="connectionString"/> to
    /// the current version.
    /// </summary>
    /// <param name="connectionString">The connection string for the Local Database.</param>
    public static void Update(string connectionString)
    {
        var connection = new CustomConnectionFactory().CreateConnection(connectionString);
        using (connection)
        {
            connection.Open();
            Update(connection);
        }
    }

    /// <summary>
    /// Updates the local database connection identified by the provided <paramref name="connection"/>
    /// to the current version.
    /// </summary>
    /// <param name="connection">The open connection for the Local Database.</param>
    public static void Update(DbConnection connection) => Update(DBFactory.GetSchemaVersion(connection), connection);

    /// <summary>
    /// Updates the local database with the version number provided by the <paramref name="sourceVersion"/>
    /// to the current version.
    /// </summary>
    /// <param name="connection">The open connection for the Local Database.</param>
    private static void Update(int sourceVersion, DbConnection connection)
    {
        #region Perform all the update steps needed

        // Each step runs in ascending order starting one above the stored version, so a version-22
        // database runs steps 23 to 29; a database already at the current version runs none.
        for (int version = sourceVersion + 1; version <= CurrentSchemaVersion; version++)
        {
            switch (version)
            {
                case 19: UpdateTo019(connection); break;

                case 20: UpdateTo020(connection); break;

                case 21: UpdateTo021(connection); break;

                case 22: UpdateTo022(connection); break;

                case 23: UpdateTo023(connection); break;

                case 24: UpdateTo024(connection); break;

                case 25: UpdateTo025(connection); break;

                case 26: UpdateTo026(connection); break;

                case 27: UpdateTo027(connection); break;

                case 28: UpdateTo028(connection); break;

                case 29: UpdateTo029(connection); break;

                default:
                    // Reached for target versions with no case, which happens only when the source
                    // is below 18; a source of 18 or higher never gets here while every version up
                    // to the current one has a case.
                    if (sourceVersion < 18) // Create LocalDatabase
                    {
                        throw new NotImplementedException(string.Format(StringExtensions.NlsNeutral("Unsupported database version {0}. Update not possible"), sourceVersion));
                    }
                    else
                    {
                        throw new NotImplementedException(string.Format(StringExtensions.NlsNeutral("Update from source version {0} to target version {1} not yet implemented!"), sourceVersion, CurrentSchemaVersion));
                    }
            }
        }
        #endregion
    }

    #region Individual version migrations

    /// <summary>
    /// Updates the local database from version 18 to version 19.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo019(DbConnection connection)
    {
        // Version 18 has no version table, so step 19 creates it and records 19 before running its
        // own script.
        string migrationMethod = Resources.CreateSchemaVersionTableScript +
                                InsertVersionSQL(19) +
                                Resources.UpdateLocalDatabase019;

        connection.Execute(migrationMethod);
    }

    /// <summary>
    /// Updates the local database from version 19 to version 20.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo020(DbConnection connection)
    {
        string updateScript = Resources.UpdateLocalDatabase020;

        connection.Execute(updateScript);

        // Handles are read after the 020 script runs, so that script must leave
        // MediaContentHandles readable with these columns.
        var sql = StringExtensions.NlsNeutral("SELECT Id, Location, ContentSize, Compressed, Hash FROM MediaContentHandles");
        // Each legacy binary hash is turned into a hex string when it is copied into the new
        // handle shape.
        var handles = connection.Query<LegacyHandle>(sql).Select(old => new LocalContentHandle(old));

        DapperExtensionsReplacement.Insert(connection, handles);
    }

    private static void UpdateTo021(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase021;

        connection.Execute(migrationMethod);
    }

    private static void UpdateTo022(DbConnection connection)
    {
        // Later steps set the stored version straight to the current version rather than to their
        // own number, so an interrupted upgrade may record a version whose steps did not all run.
        string migrationMethod = Resources.UpdateLocalDatabase022 + GetUpdateCurrentVersionSQL();

        connection.Execute(migrationMethod);
    }

    private static void UpdateTo023(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase023 + GetUpdateCurrentVersionSQL();

        connection.Execute(migrationMethod);
    }

    private static void UpdateTo024(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase024 + GetUpdateCurrentVersionSQL();

        connection.Execute(migrationMethod);
    }

    /// <summary>
    /// Updates the local database from version 24 to version 25.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo025(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase025 + GetUpdateCurrentVersionSQL();

        connection.Execute(migrationMethod);
    }

    /// <summary>
    /// Updates the local database from version 25 to version 26.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo026(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase026 + GetUpdateCurrentVersionSQL();
        // The schema script and the data fix share one transaction, so a failure in the data fix
        // leaves the version update uncommitted.
        var transaction = connection.BeginTransaction();
        connection.Execute(migrationMethod, transaction: transaction);

        var updater = new UpdateTo26(connection);
        updater.Execute(transaction);

        transaction.Commit();
    }

    /// <summary>
    /// Updates the local database from version 26 to version 27.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo027(DbConnection connection)
    {
        // This step changes no schema and only rewrites the stored version.
        string migrationMethod = GetUpdateCurrentVersionSQL();

        connection.Execute(migrationMethod);
    }

    /// <summary>
    /// Updates the local database from version 27 to version 28.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo028(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase028 + GetUpdateCurrentVersionSQL();
        var transaction = connection.BeginTransaction();
        connection.Execute(migrationMethod, transaction: transaction);

        var updater = new UpdateTo28(connection);
        updater.Execute(transaction);

        transaction.Commit();
    }

    /// <summary>
    /// Updates the local database from version 28 to version 29.
    /// </summary>
    /// <param name="connection">The connection to the Elsatia project.</param>
    private static void UpdateTo029(DbConnection connection)
    {
        string migrationMethod = Resources.UpdateLocalDatabase029 + GetUpdateCurrentVersionSQL();

        connection.Execute(migrationMethod);
    }

    #endregion

    /// <summary>
    /// Exists for testing purposes only
    /// </summary>
    internal static string GetInsertCurrentVersionSQL(int version = CurrentSchemaVersion) => InsertVersionSQL(version);

    private static string GetUpdateCurrentVersionSQL() => UpdateVersionSQL(CurrentSchemaVersion);

    private static string InsertVersionSQL(int versionNr)
    {
        return string.Format(
            StringExtensions.NlsNeutral("INSERT INTO [SchemaVersions] ([CurrentVersion]) VALUES ({0});"),
                versionNr);
    }

    private static string UpdateVersionSQL(int versionNr)
    {
        // The update has no WHERE clause, so it relies on the version table holding a single row.
        return string.Format(StringExtensions.NlsNeutral("UPDATE [SchemaVersions] SET [CurrentVersion] = {0};"),
                versionNr);
    }

    #endregion

    #region LegacyHandle

    internal class LegacyHandle
    {
        public Guid Id;

        public string Location;

        public long ContentSize;

        public byte[] Hash;

        public bool Compressed;
    }

    internal class LocalContentHandle
    {
        public LocalContentHandle(LegacyHandle handle)
        {
            Contract.RequiresNotNull(handle, nameof(handle));

            Id = handle.Id;
            ContentLocation = handle.Location;
            ContentSize = handle.ContentSize;
            Compressed = handle.Compressed;
            ContentHash = PartialMD5.BytesToHex(handle.Hash);
        }

        public Guid Id { get; set; }

        public string ContentLocation { get; set; }

        public long ContentSize { get; set; }

        public string ContentHash { get; set; }

        public bool Compressed { get; set; }
    }

    #endregion
}
