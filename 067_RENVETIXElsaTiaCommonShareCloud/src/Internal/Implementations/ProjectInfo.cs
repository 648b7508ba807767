using Newtonsoft.Json;

using NLog;

using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations
{
    /// <summary>
    /// capsules all ShareCloud data on the project level
    /// </summary>
    internal sealed class ProjectInfo : IProjectInfo
    {
        /// <summary>
        /// serialization name of the file where this object is serialized to
        /// </summary>
        public const string FileName = "ProjectInfo.json";

        public Guid OwnerId { get; set; }
        public Guid CloudId { get; }


        /// <summary>
        /// creation of the project
        /// </summary>
        /// <remarks>is constant</remarks>
        public UpdateInfo Created { get; }

        /// <summary>
        /// last modification of the project aka sync version
        /// </summary>
        public UpdateInfo Modified { get; private set; }

        /// <summary>
        /// the local path where this project is stored
        /// </summary>
        /// <remarks>
        /// is not serialized so that it's thread safe to set
        /// </remarks>
        [JsonIgnore]
        public string ProjectFolderPath { get; set; } = string.Empty;

        /// <summary>
        /// the current save id
        /// </summary>
        [JsonIgnore]
        public Guid SaveId => Modified.Version;

        /// <summary>
        /// all files to upload
        /// </summary>
        public ISet<FileInfo> FileInfos { get; } = new HashSet<FileInfo>();

        /// <summary>
        /// the byte size
        /// </summary>
        [JsonIgnore]
        public long SizeBytes => FileInfos.Select(fileInfo => fileInfo.RemoteSize).Sum();

        /// <summary>
        /// <see cref="IProjectInfo.Secret"/>.
        /// </summary>
        /// <remarks>
        /// is set in owner and <see cref="LibraryInfo"/>, get from <see cref="LibraryInfo"/>
        /// </remarks>
        public string Secret { get; internal set; }

        public IDictionary<string, string> Metadata { get; set; }

        /// <summary>
        /// <see cref="object.ToString"/>
        /// </summary>
        public override string ToString()
        {
            return $"ProjectInfo(owner: {OwnerId}, cloudId: {CloudId}, remoteSize: {SizeBytes} bytes, files: {FileInfos.Count}";
        }

        /// <summary>
        /// constructor for new and serialization
        /// </summary>
        [JsonConstructor]
        public ProjectInfo(Guid ownerId, Guid cloudId, IDictionary<string, string> projectMetadata, string secret,
                           UpdateInfo created, UpdateInfo modified)
        {
            OwnerId = ownerId;
            CloudId = cloudId;
            Metadata = projectMetadata;
            Created = created;
            Modified = modified;
            Secret = secret;
        }

        /// <summary>
        /// create a duplicate with a new owner
        /// </summary>
        /// <param name="newOwnerId">new owner id</param>
        /// <returns>new project info with new owner</returns>
        public ProjectInfo Duplicate(Guid newOwnerId)
        {
            return new ProjectInfo(newOwnerId, CloudId, Metadata, Secret, Created, Modified)
            {
                ProjectFolderPath = ProjectFolderPath
            };
        }

        /// <summary>
        /// update the synchronization version
        /// </summary>
        public void Updated(Guid saveId)
        {
            Modified = new UpdateInfo(saveId, DateTime.UtcNow);
        }

        /// <summary>
        /// update all file info based on the backend files.
        /// </summary>
        /// <returns>the removed file names</returns>
        public IList<string> UpdateFileInfos()
        {
            var reference = new HashSet<string>(FileInfos.Select(fileInfo => fileInfo.RemoteFileName));
            var list = ScanFileInfos();
            var current = new HashSet<string>(list.Select(fileInfo => fileInfo.RemoteFileName));
            // Added, renamed or removed files count as changes.
            var hasChanges = !reference.SetEquals(current);
            if (!hasChanges)
            {
                return [];
            }
            FileInfos.Clear();
            foreach (var fileInfo in list)
            {
                FileInfos.Add(fileInfo);
            }
            // The result lists remote names that were known before the scan but are no longer
            // found locally.
            return reference.Except(current).ToList();
        }

        /// <summary>
        /// scan all files of this project
        /// </summary>
        /// <returns>all file infos</returns>
        /// <exception cref="Exception">if the scan fails</exception>
        private IList<FileInfo> ScanFileInfos()
        {
            var projectDirectoryInfo = new DirectoryInfo(ProjectFolderPath);
            // The extra one skips the separator after the folder path, so this assumes
            // ProjectFolderPath has no trailing separator.
            var skipFolderPosition = ProjectFolderPath.Length + 1; // need to skip the trailing slash
            if (!projectDirectoryInfo.Exists)
            {
                return [];
            }

            // Every file below the project folder, subfolders included, is hashed here, so the
            // cost grows with the total project size.
            return projectDirectoryInfo.EnumerateFiles("*", SearchOption.AllDirectories).Select(fileInfo => FileInfo.ForLocalPath(projectFolderPath: ProjectFolderPath, localPath: fileInfo.FullName.Substring(skipFolderPosition, fileInfo.FullName.Length - skipFolderPosition))).ToList();
        }

        /// <summary>
        /// generate an invitation link.
        /// </summary>
        /// <param name="invitedOwnerId">who to invite</param>
        /// <returns>uri</returns>
        /// <remarks>
        /// WARNING: changing the format is a breaking change!
        /// 
        /// format
        /// * path: ownerId, cloudId, payload
        /// * payload in binary representation as: inviteeId, secretLength, secret, checksum
        /// * payload Base64 URI encoded
        /// 
        /// as seen in Safari
        /// <code>
        /// atlasti://sharecloud/invite/3A4F3151-81CD-4A58-8730-B9A4917FC4B7/36CA0E9D-F7C3-40D4-9EZ2-315FA3A62C71/AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=
        /// </code>
        /// </remarks>
        public Uri GenerateInvitationUri(Guid invitedOwnerId)
        {
            var element = new List<byte>();
            element.AddRange(invitedOwnerId.ToByteArray());
            var secretBytes = Encoding.UTF8.GetBytes(Secret);
            var secretLength = secretBytes.Length;
            // The length is written as a 4 byte int in the machine's byte order, which the decoder
            // reads back the same way.
            element.AddRange(BitConverter.GetBytes(secretLength));
            element.AddRange(secretBytes);

            var checksum = new List<byte>();
            checksum.AddRange(OwnerId.ToByteArray());
            checksum.AddRange(CloudId.ToByteArray());
            checksum.AddRange(element);
            // The checksum covers owner id and cloud id from the path as well as the payload, so
            // changing any path part breaks the check.
            var checksumValue = PartialSHA.ToGuid(bytes: checksum.ToArray());
            element.AddRange(checksumValue.ToByteArray());

            // Example: 16 bytes invitee, 4 bytes length, a 10 byte secret and a 16 byte checksum
            // make 46 bytes before Base64.
            var payload = Convert.ToBase64String(element.ToArray());
            // Base64 can contain "+", "/" and "=", which are escaped so the payload stays one URI
            // path segment.
            var encodedPayload = Uri.EscapeDataString(payload);
            //ownerId/cloudId/payload
            var uri = UriPrefix + OwnerId + "/" + CloudId + "/" + encodedPayload;
            return new Uri(uri);
        }

        /// <summary>
        /// decodes an invitation.
        /// </summary>
        /// <remarks>
        /// WARNING: changing this format breaks backward compatibility.
        /// see <see cref="GenerateInvitationUri(Guid)"/>
        /// </remarks>
        /// <param name="projectUri">uri</param>
        /// <param name="currentUserId">current user opeing the link</param>
        /// <param name="projectFolderPath">local path where the project is stored</param>
        /// <returns>share info for this invitation link</returns>
        public static ProjectInfo FromInvitationUri(Uri projectUri, Guid currentUserId, string projectFolderPath)
        {
            var regex = Regex.Match(projectUri.ToString(), UriRegex);

            if (!regex.Success)
            {
                throw new ShareCloudException(message: $"Invalid project URI {projectUri}", ShareStorageError.MalformedInvitationUri);
            }

            if (!regex.Groups.TryGetValue("ownerId", out var ownerIdGroup) ||
                !regex.Groups.TryGetValue("cloudId", out var cloudIdGroup) ||
                !regex.Groups.TryGetValue("payload", out var payloadGroup))
            {
                throw new ShareCloudException(message: $"Invalid project URI {projectUri}", ShareStorageError.MalformedInvitationUri);
            }
            Guid ownerId, invitedOwnerId, cloudId;
            string secret;
            Guid sum, checksumValue;
            try //payload: invitedOwnerId/secretLength/secret/sha
            {
                var element =
                    Convert.FromBase64String(Uri.UnescapeDataString(payloadGroup.Value));
                // Layout read back: bytes 0-15 invitee, 16-19 secret length, then the secret, then
                // a 16 byte checksum at the end.
                invitedOwnerId = new Guid(element[..16]);
                var secretLength = BitConverter.ToInt32(element.AsSpan().Slice(16, 4));
                secret = Encoding.UTF8.GetString(element[20..(20 + secretLength)]);
                var checksum = new List<byte>();
                ownerId = new Guid(ownerIdGroup.Value);
                cloudId = new Guid(cloudIdGroup.Value);
                checksum.AddRange(ownerId.ToByteArray());
                checksum.AddRange(cloudId.ToByteArray());
                // Everything except the last 16 bytes is hashed, so the checksum field itself is
                // left out, matching how it was built.
                checksum.AddRange(element[..^16]);
                sum = new Guid(element[(20 + secretLength)..]);
                checksumValue = PartialSHA.ToGuid(bytes: checksum.ToArray());
            }
            catch (Exception)
            {
                // Any decoding failure, such as bad Base64, a too short payload or an invalid
                // guid, is reported as a malformed URI.
                throw new ShareCloudException(message: $"Invalid project URI {projectUri}", ShareStorageError.MalformedInvitationUri);
            }
            if (checksumValue != sum)
            {
                throw new ShareCloudException(message: $"Invalid project URI {projectUri}, checksum invalid.", ShareStorageError.CorruptedInvitationUri);
            }
            // A link only opens for the user it was made for, even when its checksum is valid.
            if (currentUserId != invitedOwnerId)
            {
                throw new ShareCloudException(message: $"Invalid project URI {projectUri}, invited user is {invitedOwnerId} but current user is {currentUserId}.", ShareStorageError.InvalidRecipientForInvitation);
            }
            var metadata = new Dictionary<string, string>();
            // The new info starts with one fresh version used for both created and modified, and
            // with empty metadata.
            var updateInfo = new UpdateInfo(Guid.NewGuid(), DateTime.UtcNow);
            var info = new ProjectInfo(ownerId, cloudId, metadata, secret, updateInfo, updateInfo)
            {
                ProjectFolderPath = projectFolderPath
            };
            return info;
        }

        #region Private
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private const string UriPrefix = "atlasti://sharecloud/invite/";
        private const string UriRegex = "^atlasti:\\/\\/sharecloud\\/invite\\/(?<ownerId>.+)\\/(?<cloudId>.+)\\/(?<payload>.+)$";
        #endregion
    }
}
