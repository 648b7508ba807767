namespace RENVETIX.ElsaTia.Data.Sqlite.Properties;

/// <summary>
/// The SQL scripts of the local database and of the project databases: creation of the current
/// schema, and the steps that upgrade an older local database. Table and column names follow the
/// Entity Framework mappings of the model; Guids are stored binary (BinaryGUID).
/// </summary>
internal static class Resources
{
    /// <summary>
    /// Creates the table that records the schema version; it holds a single row.
    /// </summary>
    internal const string CreateSchemaVersionTableScript = """
CREATE TABLE IF NOT EXISTS [SchemaVersions] (
    [CurrentVersion] INTEGER NOT NULL
);
""";

    /// <summary>
    /// Creates the tables of the local database at the current version (29).
    /// </summary>
    internal const string CreateLocalDatabaseTables = """
CREATE TABLE [ProjectInfos] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [ProjectUuid] blob NOT NULL,
    [LibraryUuid] blob NOT NULL,
    [Name] nvarchar,
    [LastOpened] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Favorite] bit NOT NULL DEFAULT 0,
    [Created] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Added] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [LastModified] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CommentExtract] nvarchar,
    [NumberOfDocuments] int NOT NULL DEFAULT 0,
    [NumberOfQuotations] int NOT NULL DEFAULT 0,
    [NumberOfCodes] int NOT NULL DEFAULT 0,
    [NumberOfMemos] int NOT NULL DEFAULT 0,
    [NumberOfNetworkViews] int NOT NULL DEFAULT 0,
    [PasswordProtected] bit NOT NULL DEFAULT 0,
    [Preview] blob,
    [CurrentUserId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Archive] bit NOT NULL DEFAULT 0,
    [ArchiveTimestamp] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CloudId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [CloudStatus] int NOT NULL DEFAULT 0,
    [PreviousCloudStatus] int NOT NULL DEFAULT 0,
    [PreviousSaveId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [SaveId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [CloudStatusMessage] nvarchar,
    [CloudLastModified] datetime
);
CREATE TABLE [ProjectSettings] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [SettingKey] nvarchar,
    [SettingType] nvarchar,
    [SettingValue] blob,
    [ProjectInfoId] integer REFERENCES [ProjectInfos]([Id])
);
CREATE TABLE [ApplicationSettings] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [SettingKey] nvarchar,
    [SettingType] nvarchar,
    [SettingValue] blob
);
CREATE TABLE [WorkCopys] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [ProjectUuid] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ProjectLibraryUuid] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [UserUuid] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Machine] nvarchar,
    [WorkCopyLocation] nvarchar,
    [WorkCopyName] nvarchar,
    [ProjectLoaded] datetime NOT NULL DEFAULT '0001-01-01 00:00:00'
);
CREATE TABLE [WorkCopyContents] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [WorkCopyId] integer NOT NULL REFERENCES [WorkCopys]([Id]),
    [ContentFilename] nvarchar
);
CREATE TABLE [LocalContentHandles] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ContentLocation] nvarchar,
    [ContentSize] integer NOT NULL DEFAULT 0,
    [ContentHash] nvarchar,
    [Compressed] bit NOT NULL DEFAULT 0
);
""";

    /// <summary>
    /// Creates the tables of the local database at version 27, without the cloud columns of versions 28 and 29.
    /// </summary>
    internal const string CreateLocalDatabaseTables_A22_v27 = """
CREATE TABLE [ProjectInfos] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [ProjectUuid] blob NOT NULL,
    [LibraryUuid] blob NOT NULL,
    [Name] nvarchar,
    [LastOpened] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Favorite] bit NOT NULL DEFAULT 0,
    [Created] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Added] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [LastModified] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CommentExtract] nvarchar,
    [NumberOfDocuments] int NOT NULL DEFAULT 0,
    [NumberOfQuotations] int NOT NULL DEFAULT 0,
    [NumberOfCodes] int NOT NULL DEFAULT 0,
    [NumberOfMemos] int NOT NULL DEFAULT 0,
    [NumberOfNetworkViews] int NOT NULL DEFAULT 0,
    [PasswordProtected] bit NOT NULL DEFAULT 0,
    [Preview] blob,
    [CurrentUserId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Archive] bit NOT NULL DEFAULT 0,
    [ArchiveTimestamp] datetime NOT NULL DEFAULT '0001-01-01 00:00:00'
);
CREATE TABLE [ProjectSettings] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [SettingKey] nvarchar,
    [SettingType] nvarchar,
    [SettingValue] blob,
    [ProjectInfoId] integer REFERENCES [ProjectInfos]([Id])
);
CREATE TABLE [ApplicationSettings] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [SettingKey] nvarchar,
    [SettingType] nvarchar,
    [SettingValue] blob
);
CREATE TABLE [WorkCopys] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [ProjectUuid] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ProjectLibraryUuid] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [UserUuid] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Machine] nvarchar,
    [WorkCopyLocation] nvarchar,
    [WorkCopyName] nvarchar,
    [ProjectLoaded] datetime NOT NULL DEFAULT '0001-01-01 00:00:00'
);
CREATE TABLE [WorkCopyContents] (
    [Id] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    [WorkCopyId] integer NOT NULL REFERENCES [WorkCopys]([Id]),
    [ContentFilename] nvarchar
);
CREATE TABLE [LocalContentHandles] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ContentLocation] nvarchar,
    [ContentSize] integer NOT NULL DEFAULT 0,
    [ContentHash] nvarchar,
    [Compressed] bit NOT NULL DEFAULT 0
);
""";

    /// <summary>
    /// Drops the tables of the local database; the version table stays, as for a project database.
    /// </summary>
    internal const string DropLocalDatabaseTables = """
DROP TABLE IF EXISTS [LocalContentHandles];
DROP TABLE IF EXISTS [WorkCopyContents];
DROP TABLE IF EXISTS [WorkCopys];
DROP TABLE IF EXISTS [ApplicationSettings];
DROP TABLE IF EXISTS [ProjectSettings];
DROP TABLE IF EXISTS [ProjectInfos];
""";

    /// <summary>
    /// Step to version 19; the version table is created before it.
    /// </summary>
    internal const string UpdateLocalDatabase019 = """
-- Version 19 adds the version table only.
""";

    /// <summary>
    /// Step to version 20: content handles move from MediaContentHandles (binary hash) to LocalContentHandles (hex hash); the rows are copied by the code.
    /// </summary>
    internal const string UpdateLocalDatabase020 = """
CREATE TABLE [LocalContentHandles] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ContentLocation] nvarchar,
    [ContentSize] integer NOT NULL DEFAULT 0,
    [ContentHash] nvarchar,
    [Compressed] bit NOT NULL DEFAULT 0
);
""";

    /// <summary>
    /// Step to version 21.
    /// </summary>
    internal const string UpdateLocalDatabase021 = """
-- Version 21 records the new version only.
""";

    /// <summary>
    /// Step to version 22.
    /// </summary>
    internal const string UpdateLocalDatabase022 = """
-- Version 22 records the new version only.
""";

    /// <summary>
    /// Step to version 23.
    /// </summary>
    internal const string UpdateLocalDatabase023 = """
-- Version 23 records the new version only.
""";

    /// <summary>
    /// Step to version 24.
    /// </summary>
    internal const string UpdateLocalDatabase024 = """
-- Version 24 records the new version only.
""";

    /// <summary>
    /// Step to version 25.
    /// </summary>
    internal const string UpdateLocalDatabase025 = """
-- Version 25 records the new version only.
""";

    /// <summary>
    /// Step to version 26: the archive timestamp of projects (filled by the code from the project name).
    /// </summary>
    internal const string UpdateLocalDatabase026 = """
ALTER TABLE [ProjectInfos] ADD COLUMN [ArchiveTimestamp] datetime NOT NULL DEFAULT '0001-01-01 00:00:00';
""";

    /// <summary>
    /// Step to version 28: the cloud id and status of projects (filled by the code).
    /// </summary>
    internal const string UpdateLocalDatabase028 = """
ALTER TABLE [ProjectInfos] ADD COLUMN [CloudId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000';
ALTER TABLE [ProjectInfos] ADD COLUMN [CloudStatus] int NOT NULL DEFAULT 0;
""";

    /// <summary>
    /// Step to version 29: the remaining synchronisation columns of projects.
    /// </summary>
    internal const string UpdateLocalDatabase029 = """
ALTER TABLE [ProjectInfos] ADD COLUMN [PreviousCloudStatus] int NOT NULL DEFAULT 0;
ALTER TABLE [ProjectInfos] ADD COLUMN [PreviousSaveId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000';
ALTER TABLE [ProjectInfos] ADD COLUMN [SaveId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000';
ALTER TABLE [ProjectInfos] ADD COLUMN [CloudStatusMessage] nvarchar;
ALTER TABLE [ProjectInfos] ADD COLUMN [CloudLastModified] datetime;
""";

    /// <summary>
    /// Creates the tables of a project database at the current version.
    /// </summary>
    internal const string CreateProjectDatabaseTables = """
CREATE TABLE [Entities] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Name] nvarchar,
    [ChangeLogId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ColorDefinitionId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [CommentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [FolderId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [OwnerId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Projects] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [DocumentHighwaterMark] int NOT NULL DEFAULT 0,
    [LastSanityCheck_LastRun] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [LastSanityCheck_ResultState] int NOT NULL DEFAULT 0,
    [LastSanityCheck_ProgramVersion] nvarchar,
    [PreviousSaveId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ProjectFlags] int NOT NULL DEFAULT 0,
    [SaveId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [DefaultMemoTypeId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [DocumentFolderId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [MemoFolderId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [NetworkFolderId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TagEntityRelationTypeId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TagFolderId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Password] blob,
    [Status] blob
);
CREATE TABLE [Sources] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [MediumId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [QuotationHighwaterMark] int NOT NULL DEFAULT 0
);
CREATE TABLE [Documents] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Number] int NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id]),
    [TranscriptExtensionId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Memos] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [IsDeleted] bit NOT NULL DEFAULT 0,
    [MemoTypeId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [Media] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [FileExtension] nvarchar,
    [MediaType] int NOT NULL DEFAULT 0,
    [CurrentContentHandleId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [PredecessorLinkId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Quotations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [IsAbbreviated] bit NOT NULL DEFAULT 0,
    [Number] int NOT NULL DEFAULT 0,
    [PlainText] nvarchar,
    [LayerId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [LocationId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Tags] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [AllowAdHocValues] bit NOT NULL DEFAULT 0,
    [AllowedNumberDecimals] int NOT NULL DEFAULT 0,
    [BooleanValue] bit NOT NULL DEFAULT 0,
    [DateTimeValue] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [EffectiveType] int NOT NULL DEFAULT 0,
    [LocalName] nvarchar,
    [MutuallyExclusiveValues] bit NOT NULL DEFAULT 0,
    [NumberValue] float NOT NULL DEFAULT 0,
    [Order] float NOT NULL DEFAULT 0,
    [TagType] int NOT NULL DEFAULT 0,
    [TextValue] nvarchar,
    [VariableType] int NOT NULL DEFAULT 0,
    [PackedTermId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ParentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [Users] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [Layers] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Number] int NOT NULL DEFAULT 0,
    [SourceId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Links] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id]),
    [RelationTypeId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [SourceId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TargetId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Comments] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [MediumId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ParentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [ColorDefinitions] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [BackgroundRgb] int NOT NULL DEFAULT 0,
    [ForegroundRgb] int NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [Folders] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ContentType] int NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier REFERENCES [Projects]([Id])
);
CREATE TABLE [Groups] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [PackedTermId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [DocumentGroups] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [MemoGroups] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [TagGroups] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [NetworkViewGroups] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [RelationTypeGroups] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [DocumentGroupDocuments] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [DocumentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [DocumentGroupId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [MemoGroupMemos] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [MemoId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [MemoGroupId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [TagGroupTags] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [TagId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TagGroupId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [NetworkViewGroupNetworkViews] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [NetworkViewId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [NetworkViewGroupId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [RelationTypeGroupRelationTypes] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [RelationTypeId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [RelationTypeGroupId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [ChangeLogs] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [CreationEntryId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [LastModificationEntryId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [ChangeLogEntries] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ChangeLogEntryType] int NOT NULL DEFAULT 0,
    [Timestamp] datetime NOT NULL DEFAULT '0001-01-01 00:00:00',
    [AuthorId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ChangeLogId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Locations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [AppVersion] int NOT NULL DEFAULT 0
);
CREATE TABLE [TextLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [EndParagraphNumber] int NOT NULL DEFAULT 0,
    [StartParagraphNumber] int NOT NULL DEFAULT 0,
    [StartElementId] int NOT NULL DEFAULT 0,
    [StartOffset] int NOT NULL DEFAULT 0,
    [EndElementId] int NOT NULL DEFAULT 0,
    [EndOffset] int NOT NULL DEFAULT 0,
    [Interval_FirstIndex] int NOT NULL DEFAULT 0,
    [Interval_LastIndex] int NOT NULL DEFAULT 0
);
CREATE TABLE [GraphicLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [BoundingRectangle_Left] int NOT NULL DEFAULT 0,
    [BoundingRectangle_Top] int NOT NULL DEFAULT 0,
    [BoundingRectangle_Width] int NOT NULL DEFAULT 0,
    [BoundingRectangle_Height] int NOT NULL DEFAULT 0,
    [Page] int NOT NULL DEFAULT 0
);
CREATE TABLE [PDFLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [FirstPage] int NOT NULL DEFAULT 0,
    [LastPage] int NOT NULL DEFAULT 0
);
CREATE TABLE [PDFTextLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [FirstIndex] int NOT NULL DEFAULT 0,
    [LastIndex] int NOT NULL DEFAULT 0
);
CREATE TABLE [PDFGraphicLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [X1] float NOT NULL DEFAULT 0,
    [X2] float NOT NULL DEFAULT 0,
    [Y1] float NOT NULL DEFAULT 0,
    [Y2] float NOT NULL DEFAULT 0
);
CREATE TABLE [CameraLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Altitude] real NOT NULL DEFAULT 0,
    [AltitudeMode] int NOT NULL DEFAULT 0,
    [Azimuth] real NOT NULL DEFAULT 0,
    [Latitude] real NOT NULL DEFAULT 0,
    [Longitude] real NOT NULL DEFAULT 0,
    [Range] real NOT NULL DEFAULT 0,
    [Tilt] real NOT NULL DEFAULT 0
);
CREATE TABLE [MultimediaLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Interval_FirstIndex] int NOT NULL DEFAULT 0,
    [Interval_LastIndex] int NOT NULL DEFAULT 0
);
CREATE TABLE [SurveyLocations] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Row] int NOT NULL DEFAULT 0,
    [Column] int NOT NULL DEFAULT 0,
    [FirstIndex] int NOT NULL DEFAULT 0,
    [LastIndex] int NOT NULL DEFAULT 0
);
CREATE TABLE [MediaContentHandles] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Compressed] bit NOT NULL DEFAULT 0,
    [Hash] blob,
    [Location] nvarchar,
    [ContentSize] integer NOT NULL DEFAULT 0,
    [LocationType] int NOT NULL DEFAULT 0,
    [ContentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [MediaContentChilds] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [HandleId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [MediumId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [MediaContentAttachments] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Category] int NOT NULL DEFAULT 0,
    [Name] nvarchar,
    [HandleId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [MediumId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [MediaSources] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [HandleId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [MediumId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [MediaLink] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [SourceId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TargetId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [Contents] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Data] blob
);
CREATE TABLE [TranscriptExtensions] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [MultimediaMediumId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TextDocumentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [SynchroPoints] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [MultimediaLocationId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TextLocationId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [TranscriptExtensionId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [NetworkViews] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [LastUsedLayout] int NOT NULL DEFAULT 0,
    [Routing] int NOT NULL DEFAULT 0,
    [AdHocProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [NetworkViewNodes] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [EntityId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Extent_Width] int NOT NULL DEFAULT 0,
    [Extent_Height] int NOT NULL DEFAULT 0,
    [NetworkViewId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [Order] int NOT NULL DEFAULT 0,
    [Position_X] int NOT NULL DEFAULT 0,
    [Position_Y] int NOT NULL DEFAULT 0,
    [ShowComment] bit NOT NULL DEFAULT 0,
    [ShowDensity] bit NOT NULL DEFAULT 0,
    [ShowGroundedness] bit NOT NULL DEFAULT 0,
    [ShowPreview] bit NOT NULL DEFAULT 0
);
CREATE TABLE [RelationTypes] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Category] int NOT NULL DEFAULT 0,
    [IsSymmetric] bit NOT NULL DEFAULT 0,
    [LegacyId] nvarchar,
    [LineStyle] int NOT NULL DEFAULT 0,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [MemoTypes] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [PackedTerms] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Storage] blob
);
CREATE TABLE [WordLists] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Name] nvarchar,
    [ListType] int NOT NULL DEFAULT 0,
    [Comment] nvarchar,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [Words] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Text] nvarchar,
    [IsEnabled] bit NOT NULL DEFAULT 0,
    [IsRegularExpression] bit NOT NULL DEFAULT 0,
    [Comment] nvarchar,
    [ListId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [LocationTables] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [ProjectId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000' REFERENCES [Projects]([Id])
);
CREATE TABLE [LocationTableRows] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [TableId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
CREATE TABLE [LocationTableDocuments] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [DocumentId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000',
    [LocationTableId] uniqueidentifier NOT NULL DEFAULT X'00000000000000000000000000000000'
);
""";

    /// <summary>
    /// Drops the tables of a project database.
    /// </summary>
    internal const string DropProjectDatabaseTables = """
DROP TABLE IF EXISTS [LocationTableDocuments];
DROP TABLE IF EXISTS [LocationTableRows];
DROP TABLE IF EXISTS [LocationTables];
DROP TABLE IF EXISTS [Words];
DROP TABLE IF EXISTS [WordLists];
DROP TABLE IF EXISTS [PackedTerms];
DROP TABLE IF EXISTS [MemoTypes];
DROP TABLE IF EXISTS [RelationTypes];
DROP TABLE IF EXISTS [NetworkViewNodes];
DROP TABLE IF EXISTS [NetworkViews];
DROP TABLE IF EXISTS [SynchroPoints];
DROP TABLE IF EXISTS [TranscriptExtensions];
DROP TABLE IF EXISTS [Contents];
DROP TABLE IF EXISTS [MediaLink];
DROP TABLE IF EXISTS [MediaSources];
DROP TABLE IF EXISTS [MediaContentAttachments];
DROP TABLE IF EXISTS [MediaContentChilds];
DROP TABLE IF EXISTS [MediaContentHandles];
DROP TABLE IF EXISTS [SurveyLocations];
DROP TABLE IF EXISTS [MultimediaLocations];
DROP TABLE IF EXISTS [CameraLocations];
DROP TABLE IF EXISTS [PDFGraphicLocations];
DROP TABLE IF EXISTS [PDFTextLocations];
DROP TABLE IF EXISTS [PDFLocations];
DROP TABLE IF EXISTS [GraphicLocations];
DROP TABLE IF EXISTS [TextLocations];
DROP TABLE IF EXISTS [Locations];
DROP TABLE IF EXISTS [ChangeLogEntries];
DROP TABLE IF EXISTS [ChangeLogs];
DROP TABLE IF EXISTS [RelationTypeGroupRelationTypes];
DROP TABLE IF EXISTS [NetworkViewGroupNetworkViews];
DROP TABLE IF EXISTS [TagGroupTags];
DROP TABLE IF EXISTS [MemoGroupMemos];
DROP TABLE IF EXISTS [DocumentGroupDocuments];
DROP TABLE IF EXISTS [RelationTypeGroups];
DROP TABLE IF EXISTS [NetworkViewGroups];
DROP TABLE IF EXISTS [TagGroups];
DROP TABLE IF EXISTS [MemoGroups];
DROP TABLE IF EXISTS [DocumentGroups];
DROP TABLE IF EXISTS [Groups];
DROP TABLE IF EXISTS [Folders];
DROP TABLE IF EXISTS [ColorDefinitions];
DROP TABLE IF EXISTS [Comments];
DROP TABLE IF EXISTS [Links];
DROP TABLE IF EXISTS [Layers];
DROP TABLE IF EXISTS [Users];
DROP TABLE IF EXISTS [Tags];
DROP TABLE IF EXISTS [Quotations];
DROP TABLE IF EXISTS [Media];
DROP TABLE IF EXISTS [Memos];
DROP TABLE IF EXISTS [Documents];
DROP TABLE IF EXISTS [Sources];
DROP TABLE IF EXISTS [Projects];
DROP TABLE IF EXISTS [Entities];
""";
}
