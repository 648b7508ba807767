/*
 * Creates a named entity row along with the change log that tracks it and that log's creation
 * entry. All three are written through DapperExtensionsReplacement on the caller's connection and
 * transaction. The nested records mirror those rows, and their parameterless constructors fill
 * every field with an empty value. The entry type is stored as the int value of
 * ChangeLogEntryType.
 */
#region Using Directives

using System;
using System.Data.Common;
using Dapper;

#endregion

namespace RENVETIX.ElsaTia.Data.Sqlite;

internal class EntityFactory
{
    #region enum EntityType

    internal enum EntityType
    {
        Unknown,

        Entity,

        Group,

        Document,

        Memo,

        MemoType,

        Quotation,

        Query,

        Link,

        Medium,

        Project,

        Tag,

        User,

        Layer,

        RelationType,

        NetworkView,

        Color,

        Comment,

        Transcript
    }

    #endregion
    #region internal Dapper extensions

    /// <summary>
    /// Forwards one change log entry to DapperExtensionsReplacement, so it is written inside the
    /// transaction the caller passes.
    /// </summary>
    internal static void Insert(DbConnection connection, ChangeLogEntry item, DbTransaction transaction)
    {
        DapperExtensionsReplacement.Insert(connection, item, transaction);
    }

    #endregion
    #region internal record types - used with Dapper to manage database entities

    internal record Entity(Guid Id, string Name, Guid OwnerId, Guid ChangeLogId, Guid ColorDefinitionId)
    {
        public Entity() : this(Guid.Empty, string.Empty, Guid.Empty, Guid.Empty, Guid.Empty)
        { }
    }

    internal record ChangeLog(Guid Id, Guid CreationEntryId, Guid LastModificationEntryId)
    {
        public ChangeLog() : this(Guid.Empty, Guid.Empty, Guid.Empty)
        { }
    }

    internal enum ChangeLogEntryType
    {
        Creation,

        Modification
    }

    internal record ChangeLogEntry(
        Guid Id,
        DateTime Timestamp,
        Guid AuthorId,
        int ChangeLogEntryType,
        Guid ChangeLogId)
    {
        public ChangeLogEntry() : this(Guid.Empty, DateTime.MinValue, Guid.Empty, 0, Guid.Empty)
        { }
    }

    #endregion
    /// <summary>
    /// Rejects a null, empty or whitespace name before any row is written, so a call with "  "
    /// inserts nothing. The same userId becomes both the entity's owner and the entry's author.
    /// </summary>
    internal static void CreateEntity(Guid id, string name, Guid userId, DbConnection connection, DbTransaction transaction)
    {
        if (string.IsNullOrWhiteSpace(name))
            throw new ArgumentException("Name cannot be null or empty.", nameof(name));

        var changeLogId = Guid.NewGuid();
        var entryId = Guid.NewGuid();

        // The log and the entry refer to each other's ids, so both ids are generated first. No
        // modification has happened yet, so the log's last-modification id and the entity's color
        // id stay Guid.Empty.
        var changeLog = new ChangeLog(changeLogId, entryId, Guid.Empty);
        var entry = new ChangeLogEntry(entryId, DateTime.UtcNow, userId, (int)ChangeLogEntryType.Creation, changeLogId);
        var entity = new Entity(id, name, userId, changeLogId, Guid.Empty);

        // The log goes in before the entry and the entity that carry its id.
        DapperExtensionsReplacement.Insert(connection, changeLog, transaction);
        DapperExtensionsReplacement.Insert(connection, entry, transaction);
        DapperExtensionsReplacement.Insert(connection, entity, transaction);
    }
}
