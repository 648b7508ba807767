/*
 * Hand-built INSERT and UPDATE statements run through Dapper, with one typed extension per record
 * kind used by the project and local schemas and their versioned upgrade steps. Each typed
 * overload only names a table and the columns to write, then hands off to the private Insert or
 * Update at the end, which build parameterized SQL from those names. Insert binds values from the
 * item's members by column name, so each listed column needs a same-named member on the item;
 * Update binds values from explicit name-value pairs. Overloads taking a transaction run every
 * statement in it, while those passing null run each statement on its own.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Dapper;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite
{
    internal static class DapperExtensionsReplacement
    {
        /// <summary>
        /// Only ProjectId and AdHocProjectId of the row whose Id equals item.Id change; other
        /// columns keep their values.
        /// </summary>
        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.NetworkView item)
        {
            Update(connection, null, "NetworkViews", item.Id,
                ("ProjectId", item.ProjectId),
                ("AdHocProjectId", item.AdHocProjectId));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.NetworkViewNode item)
        {
            Update(connection, null, "NetworkViewNodes", item.Id,
                ("EntityId", item.EntityId));
        }

        internal static void Insert(this DbConnection connection, ProjectDatabaseSchema.UpdateTo018.MediaContentChild item, DbTransaction transaction)
        {
            // The item's Id, HandleId and MediumId members feed the same-named parameters of the
            // INSERT.
            Insert(connection, transaction, "MediaContentChilds", item, "Id", "HandleId", "MediumId");
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo018.MediaContentAttachment item, DbTransaction transaction)
        {
            Update(connection, transaction, "MediaContentAttachments", item.Id,
                ("MediumId", item.MediumId),
                ("MainHandleId", item.MainHandleId));
        }

        /// <summary>
        /// Passing a sequence makes Dapper run the INSERT once per element; an empty sequence
        /// inserts nothing.
        /// </summary>
        internal static void Insert(this DbConnection connection, IEnumerable<ProjectDatabaseSchema.UpdateTo019.MediaSource> items, DbTransaction transaction)
        {
            Insert(connection, transaction, "MediaSources", items, "Id", "HandleId", "MediumId");
        }

        internal static void Update(this DbConnection connection, UpdateTo26.ProjectInfo item, DbTransaction transaction)
        {
            // The key is passed as a name-value pair rather than a Guid, so this ProjectInfo's Id
            // does not have to be a Guid.
            Update(connection, transaction, "ProjectInfos", ("Id", item.Id),
                ("Archive", item.Archive),
                ("ArchiveTimestamp", item.ArchiveTimestamp),
                ("Name", item.Name));
        }

        internal static void Update(this DbConnection connection, UpdateTo28.ProjectInfo item, DbTransaction transaction)
        {
            Update(connection, transaction, "ProjectInfos", ("Id", item.Id),
                ("CloudId", item.CloudId),
                ("CloudStatus", item.CloudStatus));
        }

        internal static void Insert(this DbConnection connection, IEnumerable<LocalDatabaseSchema.LocalContentHandle> items)
        {
            Insert(connection, null, "LocalContentHandles", items,
                "Id",
                "ContentLocation",
                "ContentSize",
                "ContentHash",
                "Compressed");
        }

        /// <summary>
        /// Returns true when at least one row was changed and false when no Entities row has that
        /// Id.
        /// </summary>
        internal static bool Update(this DbConnection connection, ProjectDatabaseSchema.Entity item)
        {
            return Update(connection, null, "Entities", item.Id,
                ("Name", item.Name));
        }

        internal static bool Update(this DbConnection connection, ProjectDatabaseSchema.Project item)
        {
            return Update(connection, null, "Projects", item.Id,
                ("Password", item.Password),
                ("Status", item.Status));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo030.User item, DbTransaction transaction)
        {
            Update(connection, transaction, "Users", item.Id,
                ("ProjectId", item.ProjectId));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo030.Entity item, DbTransaction transaction)
        {
            Update(connection, transaction, "Entities", item.Id,
                ("Name", item.Name));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo017.ChangeLog item, DbTransaction transaction)
        {
            Update(connection, transaction, "ChangeLogs", item.Id,
                ("CreationEntryId", item.CreationEntryId),
                ("LastModificationEntryId", item.LastModificationEntryId));
        }

        internal static void Insert(this DbConnection connection, IEnumerable<ProjectDatabaseSchema.UpdateTo028.LocationTableDocument> items, DbTransaction transaction)
        {
            Insert(connection, transaction, "LocationTableDocuments", items, "Id", "LocationTableId", "DocumentId");
        }

        internal static void Insert(this DbConnection connection, ProjectDatabaseSchema.UpdateTo046.TranscriptExtension item, DbTransaction transaction)
        {
            // The extension row is written first, then the text document is pointed at it, then
            // each synchro point is inserted, all in the same transaction.
            Insert(connection, transaction, "TranscriptExtensions", item, "Id", "TextDocumentId", "MultimediaMediumId");
            var doc = item.TextDocument;
            Update(connection, transaction, "Documents", doc.Id,
                ("TranscriptExtensionId", item.Id));

            foreach (var synchroPoint in item.SynchroPoints)
            {
                Insert(connection, transaction, "SynchroPoints", synchroPoint, "Id", "TranscriptExtensionId", "TextLocationId", "MultimediaLocationId");
            }
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo038.Project item, DbTransaction transaction)
        {
            Update(connection, transaction, "Projects", item.Id,
                ("SaveId", item.SaveId));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo039.Entity item, DbTransaction transaction)
        {
            Update(connection, transaction, "Entities", item.Id,
                ("CommentId", item.CommentId));
        }

        /// <summary>
        /// Besides the layer row, writes a change log, its creation entry and an Entities row
        /// sharing the layer's Id, all in the given transaction.
        /// </summary>
        internal static void Insert(this DbConnection connection, ProjectDatabaseSchema.UpdateTo048.Layer layer, Guid userId, DateTime time, DbTransaction transaction)
        {
            Insert(connection, transaction, "Layers", layer, "Id", "Number", "SourceId");

            // The entry Id is chosen before the change log exists because the change log is built
            // with it, while the entry, inserted afterwards, points back through ChangeLogId.
            var changelogEntryId = Guid.NewGuid();

            var changelog = new ProjectDatabaseSchema.UpdateTo048.ChangeLog(Guid.NewGuid(), changelogEntryId, Guid.Empty);
            // The change log row is written before the entry that refers to it.
            Insert(connection, changelog, transaction);

            var entry = new ProjectDatabaseSchema.UpdateTo048.ChangeLogEntry
            {
                Id = changelogEntryId,
                Timestamp = time,
                AuthorId = userId,
                ChangeLogEntryType = 0,
                ChangeLogId = changelog.Id
            };
            Insert(connection, entry, transaction);

            // The entity reuses the layer's Id, so the Layers and Entities rows share one key; it
            // gets an empty name and Guid.Empty as ColorDefinitionId.
            var entity = new ProjectDatabaseSchema.UpdateTo048.Entity
            {
                Id = layer.Id,
                Name = string.Empty,
                OwnerId = userId,
                ChangeLogId = changelog.Id,
                ColorDefinitionId = Guid.Empty,
            };
            Insert(connection, entity, transaction);
        }

        internal static void Insert(this DbConnection connection, ProjectDatabaseSchema.UpdateTo048.Entity item, DbTransaction transaction)
        {
            Insert(connection, transaction, "Entities", item, "Id", "Name", "OwnerId", "ChangeLogId", "ColorDefinitionId");
        }

        internal static void Insert(this DbConnection connection, ProjectDatabaseSchema.UpdateTo048.ChangeLog item, DbTransaction transaction)
        {
            Insert(connection, transaction, "ChangeLogs", item, "Id", "CreationEntryId", "LastModificationEntryId");
        }

        internal static void Insert(this DbConnection connection, ProjectDatabaseSchema.UpdateTo048.ChangeLogEntry item, DbTransaction transaction)
        {
            Insert(connection, transaction, "ChangeLogEntries", item, "Id", "Timestamp", "AuthorId", "ChangeLogEntryType", "ChangeLogId");
        }

        internal static void InsertFolder(this DbConnection connection, ProjectDatabaseSchema.UpdateTo049.Folder item, DbTransaction transaction)
        {
            Insert(connection, transaction, "Folders", item, "Id", "ProjectId", "ContentType");
        }

        internal static void UpdateProject(this DbConnection connection, ProjectDatabaseSchema.UpdateTo049.Project project, DbTransaction transaction)
        {
            Update(connection, transaction, "Projects", project.Id,
                ("DocumentFolderId", project.DocumentFolderId),
                ("TagFolderId", project.TagFolderId),
                ("MemoFolderId", project.MemoFolderId),
                ("NetworkFolderId", project.NetworkFolderId));
        }

        internal static void Insert(this DbConnection connection, EntityFactory.Entity item, DbTransaction transaction)
        {
            Insert(connection, transaction, "Entities", item, "Id", "Name", "OwnerId", "ChangeLogId", "ColorDefinitionId");
        }

        internal static void Insert(this DbConnection connection, EntityFactory.ChangeLog item, DbTransaction transaction)
        {
            Insert(connection, transaction, "ChangeLogs", item, "Id", "CreationEntryId", "LastModificationEntryId");
        }

        internal static void Insert(this DbConnection connection, EntityFactory.ChangeLogEntry item, DbTransaction transaction)
        {
            Insert(connection, transaction, "ChangeLogEntries", item, "Id", "Timestamp", "AuthorId", "ChangeLogEntryType", "ChangeLogId");
        }

        /// <summary>
        /// Not an extension method; the SQLite connection and transaction are passed on to the
        /// generic helper, which accepts their base types.
        /// </summary>
        internal static void Insert(SQLiteConnection connection, SQLiteTransaction transaction, IEnumerable<ContentAnalysis.ProjectInfo> projectInfos)
        {
            Insert(connection, transaction, "ProjectInfos", projectInfos, 
                "Id",
                "ProjectUuid",
                "LibraryUuid",
                "Name",
                "Created",
                "Added",
                "LastModified",
                "LastOpened",
                "PasswordProtected",
                "Favorite",
                "NumberOfDocuments",
                "NumberOfQuotations",
                "NumberOfCodes",
                "NumberOfMemos",
                "NumberOfNetworkViews",
                "CurrentUserId",
                "Archive",
                "ArchiveTimestamp"
            );
        }

        internal static void Insert(SQLiteConnection connection, SQLiteTransaction transaction, IEnumerable<ContentAnalysis.LocalContentHandle> handles)
        {
            Insert(connection, transaction, "LocalContentHandles", handles,
                "Id",
                "ContentLocation",
                "ContentSize",
                "ContentHash",
                "Compressed");
        }

        /// <summary>
        /// Sets the three memo relation type references of one project row in a single UPDATE.
        /// </summary>
        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo040.Project project, DbTransaction transaction)
        {
            Update(connection, transaction, "Projects", project.Id,
                ("MemoDocumentRelationTypeId", project.MemoDocumentRelationTypeId),
                ("MemoGroupRelationTypeId", project.MemoGroupRelationTypeId),
                ("MemoNetworkRelationTypeId", project.MemoNetworkRelationTypeId));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo040.RelationType relationType, DbTransaction transaction)
        {
            Update(connection, transaction, "RelationTypes", relationType.Id,
                ("IsSymmetric", relationType.IsSymmetric));
        }

        internal static void Update(this DbConnection connection, ProjectDatabaseSchema.UpdateTo040.Link link, DbTransaction transaction)
        {
            Update(connection, transaction, "Links", link.Id,
                ("SourceId", link.SourceId),
                ("TargetId", link.TargetId),
                ("RelationTypeId", link.RelationTypeId));
        }

        internal static void Insert(this DbConnection connection, IEnumerable<ProjectDatabaseSchema.UpdateTo040.RelationType> relationTypes, DbTransaction transaction)
        {
            // Relation types without a change log get no change log rows, but still get Entities
            // and RelationTypes rows below.
            var cl = relationTypes.Select(rel => rel.ChangeLog).Where(cl => cl != null);
            Insert(connection, transaction, "ChangeLogs", cl,
                "Id",
                "CreationEntryId",
                "LastModificationEntryId");
            // Change logs without a creation entry are skipped, so an entry row is written only
            // where both the change log and its creation entry exist.
            var cle = cl.Select(cl => cl.CreationEntry).Where(ce => ce != null);
            Insert(connection, transaction, "ChangeLogEntries", cle,
                ("Id"),
                ("Timestamp"),
                ("AuthorId"),
                ("ChangeLogEntryType"),
                ("ChangeLogId"));
            // The same relation type objects feed both the Entities and RelationTypes inserts,
            // each statement naming only its own columns; change logs and entries are written
            // first, then entities, then relation types.
            Insert(connection, transaction, "Entities", relationTypes,
                ("Id"),
                ("Name"),
                ("OwnerId"),
                ("ChangeLogId"),
                ("ColorDefinitionId"));
            Insert(connection, transaction, "RelationTypes", relationTypes,
                ("Id"),
                ("LegacyId"),
                ("SymbolicName"),
                ("ShortName"),
                ("IsSymmetric"),
                ("LayoutStyle_LineWidth"),
                ("LayoutStyle_LineStyle"),
                ("LayoutStyle_LayoutDirection"),
                ("Category"),
                ("ProjectId")
            );
        }

        /// <summary>
        /// Wraps the Guid as the pair ("Id", id), so every Guid-keyed update matches on a column
        /// named Id.
        /// </summary>
        private static bool Update(this DbConnection connection, DbTransaction transaction, string tableName, Guid id, params (string, object)[] columns)
        {
            return Update(connection, transaction, tableName, ("Id", id), columns);
        }

        private static bool Update(this DbConnection connection, DbTransaction transaction, string tableName, (string, object) id, params (string, object)[] columns)
        {
            var p = new DynamicParameters();
            var sql = new StringBuilder();
            // Table and column names go into the SQL text inside brackets; only the values are
            // bound as parameters.
            sql.Append($"UPDATE [{tableName}] SET [{id.Item1}] = @id");
            p.Add("id", id.Item2);
            for (int i = 0; i < columns.Length; i++)
            {
                // Parameters are numbered by position, so @p0, @p1 and so on never clash with @id
                // whatever the column names are.
                sql.Append($", [{columns[i].Item1}] = @p{i}");
                p.Add($"p{i}", columns[i].Item2);
            }
            sql.Append($" WHERE [{id.Item1}] = @id");

            var sqlString = sql.ToString();
            // True when the statement changed at least one row; a missing key gives false rather
            // than an error.
            var result = connection.Execute(sqlString, p, transaction) > 0;
            return result;
        }


        private static void Insert(this DbConnection connection, DbTransaction transaction, string tableName, object item, params string[] columns)
        {
            var sql = new StringBuilder();
            sql.Append($"INSERT INTO [{tableName}] (");
            for (int i = 0; i < columns.Length; i++)
            {
                if (i != 0)
                {
                    sql.Append(", ".NlsNeutral());
                }
                sql.Append(columns[i]);
            }
            sql.Append(") VALUES (");
            for (int i = 0; i < columns.Length; i++)
            {
                if (i != 0)
                {
                    sql.Append(", ".NlsNeutral());
                }
                sql.Append($"@{columns[i]}");
            }
            sql.Append(")");

            var sqlString = sql.ToString();
            // The item may be one object or a sequence, which Dapper runs once per element; the
            // affected row count is discarded, so callers get no report of how many rows were
            // written.
            connection.Execute(sqlString, item, transaction);
        }

    }
}
