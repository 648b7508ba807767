#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Dapper;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data.Sqlite.Properties;

#endregion

namespace RENVETIX.ElsaTia.Data.Sqlite;

/// <summary>
/// Schema of a project database (one project per file), and the few attributes of the project
/// that are read and written without loading the project.
/// </summary>
public class ProjectDatabaseSchema : IDatabaseSchema
{
    /// <summary>
    /// The version that a project database created from <see cref="CreateTablesString"/> records.
    /// </summary>
    public const int CurrentSchemaVersion = 49;

    #region IDatabaseSchema implementation

    /// <summary>
    /// The version table is created and filled before the tables, like the local database's.
    /// </summary>
    public string CreateTablesString =>
        Resources.CreateSchemaVersionTableScript +
        LocalDatabaseSchema.GetInsertCurrentVersionSQL(CurrentSchemaVersion) +
        Resources.CreateProjectDatabaseTables;

    public string DropTablesString => Resources.DropProjectDatabaseTables;

    #endregion
    #region Project attributes

    /// <summary>
    /// Stores the hash of the project's password.
    /// </summary>
    /// <param name="connection">The open connection to the project database.</param>
    /// <param name="passwordHash">The hash to store.</param>
    /// <returns>True when the project row was changed.</returns>
    public static bool StoreProjectPassword(DbConnection connection, byte[] passwordHash)
    {
        var project = LoadProject(connection);
        if (project == null)
            return false;

        project.Password = passwordHash;
        return connection.Update(project);
    }

    /// <summary>
    /// Stores the status of the project through an open connection.
    /// </summary>
    public static bool StoreProjectStatus(DbConnection connection, byte[] status)
    {
        var project = LoadProject(connection);
        if (project == null)
            return false;

        project.Status = status;
        return connection.Update(project);
    }

    /// <summary>
    /// Stores the status of the project in the database file <paramref name="databaseFilename"/>.
    /// </summary>
    public static bool StoreProjectStatus(string databaseFilename, byte[] status)
    {
        using (var connection = CustomConnectionFactory.CreateConnectionForOpen(databaseFilename))
        {
            connection.Open();
            return StoreProjectStatus(connection, status);
        }
    }

    /// <summary>
    /// Renames the project through an open connection; the name is held by the project's entity
    /// row.
    /// </summary>
    public static bool ChangeProjectName(DbConnection connection, string name)
    {
        var project = LoadProject(connection);
        if (project == null)
            return false;

        return connection.Update(new Entity { Id = project.Id, Name = name });
    }

    /// <summary>
    /// Renames the project in the database file <paramref name="databaseFilename"/>.
    /// </summary>
    public static bool ChangeProjectName(string databaseFilename, string name)
    {
        using (var connection = CustomConnectionFactory.CreateConnectionForOpen(databaseFilename))
        {
            connection.Open();
            return ChangeProjectName(connection, name);
        }
    }

    /// <summary>
    /// Reads the id, status and password hash of the project through an open connection.
    /// <see cref="ProjectAttributes.Loaded"/> is false when the database holds no project.
    /// </summary>
    public static ProjectAttributes LoadProjectAttributes(DbConnection connection)
    {
        var project = LoadProject(connection);
        if (project == null)
            return new ProjectAttributes();

        return new ProjectAttributes
        {
            Loaded = true,
            Id = project.Id,
            Status = project.Status,
            Password = project.Password
        };
    }

    /// <summary>
    /// Reads the id, status and password hash of the project in the database file
    /// <paramref name="databaseFilename"/>.
    /// </summary>
    public static ProjectAttributes LoadProjectAttributes(string databaseFilename)
    {
        using (var connection = CustomConnectionFactory.CreateConnectionForOpen(databaseFilename))
        {
            connection.Open();
            return LoadProjectAttributes(connection);
        }
    }

    /// <summary>
    /// A project database holds one project row; null when it holds none.
    /// </summary>
    private static Project LoadProject(DbConnection connection)
    {
        var sql = StringExtensions.NlsNeutral("SELECT Id, Password, Status FROM Projects");
        return connection.Query<Project>(sql).FirstOrDefault();
    }

    #endregion
    #region Row types

    /// <summary>
    /// The attributes of a project that are read without loading it.
    /// </summary>
    public class ProjectAttributes
    {
        public bool Loaded;

        public Guid Id;

        public byte[] Status;

        public byte[] Password;
    }

    internal class Project
    {
        public Guid Id { get; set; }

        public byte[] Password { get; set; }

        public byte[] Status { get; set; }
    }

    internal class Entity
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }

    internal class NetworkView
    {
        public Guid Id { get; set; }

        public Guid ProjectId { get; set; }

        public Guid AdHocProjectId { get; set; }
    }

    internal class NetworkViewNode
    {
        public Guid Id { get; set; }

        public Guid EntityId { get; set; }
    }

    #endregion
    #region Row types of the individual version migrations

    internal class UpdateTo017
    {
        internal class ChangeLog
        {
            public Guid Id { get; set; }

            public Guid CreationEntryId { get; set; }

            public Guid LastModificationEntryId { get; set; }
        }
    }

    internal class UpdateTo018
    {
        internal class MediaContentChild
        {
            public Guid Id { get; set; }

            public Guid HandleId { get; set; }

            public Guid MediumId { get; set; }
        }

        internal class MediaContentAttachment
        {
            public Guid Id { get; set; }

            public Guid MediumId { get; set; }

            public Guid MainHandleId { get; set; }
        }
    }

    internal class UpdateTo019
    {
        internal class MediaSource
        {
            public Guid Id { get; set; }

            public Guid HandleId { get; set; }

            public Guid MediumId { get; set; }
        }
    }

    internal class UpdateTo028
    {
        internal class LocationTableDocument
        {
            public Guid Id { get; set; }

            public Guid LocationTableId { get; set; }

            public Guid DocumentId { get; set; }
        }
    }

    internal class UpdateTo030
    {
        internal class User
        {
            public Guid Id { get; set; }

            public Guid ProjectId { get; set; }
        }

        internal class Entity
        {
            public Guid Id { get; set; }

            public string Name { get; set; }
        }
    }

    internal class UpdateTo038
    {
        internal class Project
        {
            public Guid Id { get; set; }

            public Guid SaveId { get; set; }
        }
    }

    internal class UpdateTo039
    {
        internal class Entity
        {
            public Guid Id { get; set; }

            public Guid CommentId { get; set; }
        }
    }

    internal class UpdateTo040
    {
        internal class Project
        {
            public Guid Id { get; set; }

            public Guid MemoDocumentRelationTypeId { get; set; }

            public Guid MemoGroupRelationTypeId { get; set; }

            public Guid MemoNetworkRelationTypeId { get; set; }
        }

        internal class ChangeLogEntry
        {
            public Guid Id { get; set; }

            public DateTime Timestamp { get; set; }

            public Guid AuthorId { get; set; }

            public int ChangeLogEntryType { get; set; }

            public Guid ChangeLogId { get; set; }
        }

        internal class ChangeLog
        {
            public Guid Id { get; set; }

            public Guid CreationEntryId { get; set; }

            public Guid LastModificationEntryId { get; set; }

            public ChangeLogEntry CreationEntry { get; set; }
        }

        /// <summary>
        /// Holds the columns of both the Entities and the RelationTypes row of a relation type.
        /// </summary>
        internal class RelationType
        {
            public Guid Id { get; set; }

            public string Name { get; set; }

            public Guid OwnerId { get; set; }

            public Guid ChangeLogId { get; set; }

            public Guid ColorDefinitionId { get; set; }

            public int LegacyId { get; set; }

            public string SymbolicName { get; set; }

            public string ShortName { get; set; }

            public bool IsSymmetric { get; set; }

            public double LayoutStyle_LineWidth { get; set; }

            public int LayoutStyle_LineStyle { get; set; }

            public int LayoutStyle_LayoutDirection { get; set; }

            public int Category { get; set; }

            public Guid ProjectId { get; set; }

            public ChangeLog ChangeLog { get; set; }
        }

        internal class Link
        {
            public Guid Id { get; set; }

            public Guid SourceId { get; set; }

            public Guid TargetId { get; set; }

            public Guid RelationTypeId { get; set; }
        }
    }

    internal class UpdateTo046
    {
        internal class Document
        {
            public Guid Id { get; set; }
        }

        internal class SynchroPoint
        {
            public Guid Id { get; set; }

            public Guid TranscriptExtensionId { get; set; }

            public Guid TextLocationId { get; set; }

            public Guid MultimediaLocationId { get; set; }
        }

        internal class TranscriptExtension
        {
            public Guid Id { get; set; }

            public Guid TextDocumentId { get; set; }

            public Guid MultimediaMediumId { get; set; }

            public Document TextDocument { get; set; }

            public List<SynchroPoint> SynchroPoints { get; } = new List<SynchroPoint>();
        }
    }

    internal class UpdateTo048
    {
        internal class Layer
        {
            public Guid Id { get; set; }

            public int Number { get; set; }

            public Guid SourceId { get; set; }
        }

        internal record ChangeLog(Guid Id, Guid CreationEntryId, Guid LastModificationEntryId);

        internal class ChangeLogEntry
        {
            public Guid Id { get; set; }

            public DateTime Timestamp { get; set; }

            public Guid AuthorId { get; set; }

            public int ChangeLogEntryType { get; set; }

            public Guid ChangeLogId { get; set; }
        }

        internal class Entity
        {
            public Guid Id { get; set; }

            public string Name { get; set; }

            public Guid OwnerId { get; set; }

            public Guid ChangeLogId { get; set; }

            public Guid ColorDefinitionId { get; set; }
        }
    }

    internal class UpdateTo049
    {
        internal class Folder
        {
            public Guid Id { get; set; }

            public Guid ProjectId { get; set; }

            public int ContentType { get; set; }
        }

        internal class Project
        {
            public Guid Id { get; set; }

            public Guid DocumentFolderId { get; set; }

            public Guid TagFolderId { get; set; }

            public Guid MemoFolderId { get; set; }

            public Guid NetworkFolderId { get; set; }
        }
    }

    #endregion
}
