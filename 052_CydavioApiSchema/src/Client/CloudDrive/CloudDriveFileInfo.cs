using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.CloudDrive;

/// <summary>
/// Represents a Library Cloud file.
/// </summary>
public struct CloudDriveFileInfo
{
        public Guid EntryId
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public long OriginalSize
        {
            get; set;
        }

        /// <summary>
        /// Kept separately from OriginalSize; the client does not relate the two.
        /// </summary>
        public long CompressedSize
        {
            get; set;
        }

        public string ContentType
        {
            get; set;
        }

        public string BlobKey
        {
            get; set;
        }

        public string ContentHash
        {
            get; set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudDriveFileInfo"/> class.
        /// </summary>
        /// <param name="entryId">
        /// The <see cref="CloudDriveFileInfo.EntryId"/> value.
        /// </param>
        /// <param name="name">
        /// The <see cref="CloudDriveFileInfo.Name"/> value.
        /// </param>
        /// <param name="originalSize">
        /// The <see cref="CloudDriveFileInfo.OriginalSize"/> value.
        /// </param>
        /// <param name="compressedSize">
        /// The <see cref="CloudDriveFileInfo.CompressedSize"/> value.
        /// </param>
        /// <param name="contentType">
        /// The <see cref="CloudDriveFileInfo.ContentType"/> value.
        /// </param>
        /// <param name="blobKey">
        /// The <see cref="CloudDriveFileInfo.BlobKey"/> value.
        /// </param>
        /// <param name="contentHash">
        /// The <see cref="CloudDriveFileInfo.ContentHash"/> value.
        /// </param>
        public CloudDriveFileInfo(global::System.Guid entryId, string name, long originalSize, long compressedSize, string contentType, string blobKey, string contentHash)
            {
                EntryId = entryId;
                Name = name;
                OriginalSize = originalSize;
                CompressedSize = compressedSize;
                ContentType = contentType;
                BlobKey = blobKey;
                ContentHash = contentHash;
            }

        /// <summary>
        /// Null strings become empty because protobuf string fields reject null; EntryId is written
        /// as its Guid text.
        /// </summary>
        public global::Cydavio.Api.Schema.Actions.CloudDriveFileInfo ToProtobuf()
        {
            var result = new global::Cydavio.Api.Schema.Actions.CloudDriveFileInfo
            {
                EntryId = EntryId.ToString(),
                Name = Name ?? string.Empty,
                OriginalSize = OriginalSize,
                CompressedSize = CompressedSize,
                ContentType = ContentType ?? string.Empty,
                BlobKey = BlobKey ?? string.Empty,
                ContentHash = ContentHash ?? string.Empty,
            };

            return result;
        }

        /// <summary>
        /// An id that fails to parse becomes Guid.Empty; all other fields are copied as sent.
        /// </summary>
        public static CloudDriveFileInfo FromProtobuf(global::Cydavio.Api.Schema.Actions.CloudDriveFileInfo cloudDriveFileInfo)
        {
            return new CloudDriveFileInfo(
                entryId: GuidConverter.ParseOrEmpty(cloudDriveFileInfo.EntryId),
                name: cloudDriveFileInfo.Name,
                originalSize: cloudDriveFileInfo.OriginalSize,
                compressedSize: cloudDriveFileInfo.CompressedSize,
                contentType: cloudDriveFileInfo.ContentType,
                blobKey: cloudDriveFileInfo.BlobKey,
                contentHash: cloudDriveFileInfo.ContentHash
            );
        }
    }
