/*
 * Read-only view of a cloud library: its version, used bytes against its quota, and the projects
 * it holds.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Interfaces
{
    public interface ILibraryInfo
    {
        Guid    Version { get; }
        ulong   SizeBytes { get; }
        ulong   QuotaSizeBytes { get; }

        double QuotaPercentageUsed { get; }

        IReadOnlyList<IProjectInfo> ProjectInfos { get; }
    }
}
