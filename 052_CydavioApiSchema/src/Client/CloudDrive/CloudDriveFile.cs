using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.CloudDrive;

/// <summary>
/// Represents a Library Cloud file.
/// </summary>
public struct CloudDriveFile
{
        /// <summary>
        /// Comes from the service; the client does not compute or check it.
        /// </summary>
        public string ContentHash
        {
            get; set;
        }

        /// <summary>
        /// Size in bytes before compression, as its name and CloudDriveFileInfo.CompressedSize
        /// suggest.
        /// </summary>
        public long OriginalSize
        {
            get; set;
        }

        public string ContentType
        {
            get; set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudDriveFile"/> class.
        /// </summary>
        /// <param name="contentHash">
        /// The <see cref="CloudDriveFile.ContentHash"/> value.
        /// </param>
        /// <param name="originalSize">
        /// The <see cref="CloudDriveFile.OriginalSize"/> value.
        /// </param>
        /// <param name="contentType">
        /// The <see cref="CloudDriveFile.ContentType"/> value.
        /// </param>
        public CloudDriveFile(string contentHash, long originalSize, string contentType)
            {
                ContentHash = contentHash;
                OriginalSize = originalSize;
                ContentType = contentType;
            }

        /// <summary>
        /// Null strings become empty because protobuf string fields reject null.
        /// </summary>
        public global::Cydavio.Api.Schema.Actions.CloudDriveFile ToProtobuf()
        {
            var result = new global::Cydavio.Api.Schema.Actions.CloudDriveFile
            {
                ContentHash = ContentHash ?? string.Empty,
                OriginalSize = OriginalSize,
                ContentType = ContentType ?? string.Empty,
            };

            return result;
        }

        /// <summary>
        /// Reads every field as sent; protobuf gives empty strings and zero for unset values.
        /// </summary>
        public static CloudDriveFile FromProtobuf(global::Cydavio.Api.Schema.Actions.CloudDriveFile cloudDriveFile)
        {
            return new CloudDriveFile(
                contentHash: cloudDriveFile.ContentHash,
                originalSize: cloudDriveFile.OriginalSize,
                contentType: cloudDriveFile.ContentType
            );
        }
    }
