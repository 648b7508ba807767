using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.CloudDrive;

/// <summary>
/// Represents an item in Library Cloud.
/// </summary>
public struct CloudDriveEntry
{
        public Guid EntryId
        {
            get; set;
        }

        public Guid ParentId
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public DateTime CreatedAt
        {
            get; set;
        }

        public DateTime UpdatedAt
        {
            get; set;
        }

        /// <summary>
        /// Present for file entries.
        /// </summary>
        public CloudDriveFile? File
        {
            get; set;
        }

        /// <summary>
        /// Present for directory entries.
        /// </summary>
        public CloudDriveDirectory? Directory
        {
            get; set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudDriveEntry"/> class.
        /// </summary>
        /// <param name="entryId">
        /// The <see cref="CloudDriveEntry.EntryId"/> value.
        /// </param>
        /// <param name="parentId">
        /// The <see cref="CloudDriveEntry.ParentId"/> value.
        /// </param>
        /// <param name="name">
        /// The <see cref="CloudDriveEntry.Name"/> value.
        /// </param>
        /// <param name="createdAt">
        /// The <see cref="CloudDriveEntry.CreatedAt"/> value.
        /// </param>
        /// <param name="updatedAt">
        /// The <see cref="CloudDriveEntry.UpdatedAt"/> value.
        /// </param>
        /// <param name="file">
        /// The <see cref="CloudDriveEntry.File"/> value.
        /// </param>
        /// <param name="directory">
        /// The <see cref="CloudDriveEntry.Directory"/> value.
        /// </param>
        public CloudDriveEntry(global::System.Guid entryId, global::System.Guid parentId, string name, global::System.DateTime createdAt, global::System.DateTime updatedAt, global::Cydavio.Api.Schema.Client.CloudDrive.CloudDriveFile? file, global::Cydavio.Api.Schema.Client.CloudDrive.CloudDriveDirectory? directory)
            {
                EntryId = entryId;
                ParentId = parentId;
                Name = name;
                CreatedAt = createdAt;
                UpdatedAt = updatedAt;
                File = file;
                Directory = directory;
            }

        /// <summary>
        /// Null strings become empty because protobuf string fields reject null.
        /// </summary>
        public global::Cydavio.Api.Schema.Actions.CloudDriveEntry ToProtobuf()
        {
            var result = new global::Cydavio.Api.Schema.Actions.CloudDriveEntry
            {
                // Guid.Empty is written as the all-zero string, not left blank.
                EntryId = EntryId.ToString(),
                ParentId = ParentId.ToString(),
                Name = Name ?? string.Empty,
                CreatedAt = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(CreatedAt.ToUniversalTime()),
                UpdatedAt = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(UpdatedAt.ToUniversalTime()),
            };

            // File and Directory are copied only when set; an entry may carry either, both or
            // neither.
            if (File is { } file)
            {
                result.File = file.ToProtobuf();
            }

            if (Directory is { } directory)
            {
                result.Directory = directory.ToProtobuf();
            }

            return result;
        }

        /// <summary>
        /// Ids that fail to parse become Guid.Empty instead of throwing.
        /// </summary>
        public static CloudDriveEntry FromProtobuf(global::Cydavio.Api.Schema.Actions.CloudDriveEntry cloudDriveEntry)
        {
            return new CloudDriveEntry
            {
                EntryId = GuidConverter.ParseOrEmpty(cloudDriveEntry.EntryId),
                ParentId = GuidConverter.ParseOrEmpty(cloudDriveEntry.ParentId),
                Name = cloudDriveEntry.Name,
                CreatedAt = cloudDriveEntry.CreatedAt.ToDateTime().ToUniversalTime(),
                UpdatedAt = cloudDriveEntry.UpdatedAt.ToDateTime().ToUniversalTime(),
                File = cloudDriveEntry.File is { } uploadFile ? CloudDriveFile.FromProtobuf(uploadFile) : null,
                Directory = cloudDriveEntry.Directory is { } directory ? CloudDriveDirectory.FromProtobuf(directory) : null,
            };
        }
    }
