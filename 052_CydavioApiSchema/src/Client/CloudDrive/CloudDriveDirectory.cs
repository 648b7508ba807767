/*
 * Maps a directory marker to and from its protobuf message, and neither direction carries any
 * fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.CloudDrive;

/// <summary>
/// Represents a Library Cloud directory. Presently contains no metadata.
/// </summary>
public struct CloudDriveDirectory
{
    /// <summary>
    /// CloudDriveEntry.ToProtobuf sets this message only when Directory has a value, so its
    /// presence alone marks the entry as a directory.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.CloudDriveDirectory ToProtobuf()
    {
        return new global::Cydavio.Api.Schema.Actions.CloudDriveDirectory
        {
        };
    }

    /// <summary>
    /// The argument's contents are never read, so every message gives the same default value.
    /// </summary>
    public static CloudDriveDirectory FromProtobuf(global::Cydavio.Api.Schema.Actions.CloudDriveDirectory cloudDriveDirectory)
    {
        return new CloudDriveDirectory
        {
        };
    }
}
