using Newtonsoft.Json;

using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations
{
    /// <summary>
    /// the library = all cloud projects for one owner.
    /// </summary>
    /// <remarks>
    /// used for serialization.
    /// <see cref="ILibraryInfo"/>
    /// </remarks>
    internal sealed class LibraryInfo : ILibraryInfo
    {
        /// <summary>
        /// the name of this info file at remote
        /// </summary>
        public const string FileName = "LibraryInfo.json";

        /// <summary>
        /// mapping from cloud id to project info
        /// </summary>
        public Dictionary<Guid, ProjectInfo> CloudId2ProjectInfo { get; }

        /// <summary>
        /// creation of the library
        /// </summary>
        /// <remarks>is constant</remarks>
        public UpdateInfo Created { get; }

        /// <summary>
        /// last modification of the library aka sync version
        /// </summary>
        public UpdateInfo Modified { get; private set; }



        /// <summary>
        /// the name of the owner of this library.
        /// </summary>
        /// <remarks>
        /// is constant
        /// </remarks>
        public string OwnerName { get; }

        /// <summary>
        /// the email of the owner of this library
        /// </summary>
        /// <remarks>
        /// is constant
        /// </remarks>
        public string OwnerEmail { get; }

        /// <summary>
        /// <see cref="ILibraryInfo.ProjectInfos"/>.
        /// </summary>
        [JsonIgnore]
        public IReadOnlyList<IProjectInfo> ProjectInfos => CloudId2ProjectInfo.Values.ToList();

        /// <summary>
        /// <see cref="ILibraryInfo.Version"/>.
        /// </summary>
        [JsonIgnore]
        public Guid Version => Modified.Version;

        /// <summary>
        /// <see cref="ILibraryInfo.SizeBytes"/>.
        /// </summary>
        [JsonIgnore]
        public ulong SizeBytes => (ulong)CloudId2ProjectInfo.Values.Select(projectInfo => projectInfo.SizeBytes).Sum();

        /// <summary>
        /// <see cref="ILibraryInfo.QuotaPercentageUsed"/>.
        /// </summary>
        [JsonIgnore]
        public double QuotaPercentageUsed => (double)SizeBytes / QuotaSizeBytes;

        /// <summary>
        /// cloud quota size in bytes
        /// </summary>
        [JsonIgnore]
        public ulong QuotaSizeBytes
        {
            get
            {
                var license = IAuthorizedBackend.Global;
                // Without a global license the quota falls back to 524,288,000 bytes, which is 500
                // × 1024 × 1024.
                return license?.ShareCloudQuotaSizeBytes ?? 524_288_000ul; // 500MB_Default;
            }
        }

        /// <summary>
        /// constructor for deserialization and initial creation
        /// </summary>
        [JsonConstructor]
        public LibraryInfo(UpdateInfo created, UpdateInfo modified, Dictionary<Guid, ProjectInfo> cloudId2ProjectInfo, string ownerName, string ownerEmail)
        {
            Created = created;
            Modified = modified;
            CloudId2ProjectInfo = cloudId2ProjectInfo;
            OwnerName = ownerName;
            OwnerEmail = ownerEmail;
        }

        /// <summary>
        /// <see cref="object.ToString"/>.
        /// </summary>
        public override string ToString()
        {
            return $"LibraryInfo: {CloudId2ProjectInfo.Count} projects, {SizeBytes} bytes used in cloud";
        }

        /// <summary>
        /// update the synchronization version.
        /// </summary>
        public void Updated()
        {
            // Each change gets a fresh random version guid, so versions show that the library
            // changed but do not order changes.
            Modified = new UpdateInfo(Guid.NewGuid(), DateTime.UtcNow);
        }
    }
}
