/*
 * Describes one stored project by its identifiers, size, local folder and metadata, and can build
 * an invitation URI for another owner.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Interfaces
{
    public interface IProjectInfo
    {
        Guid    OwnerId { get; set; }
        Guid    CloudId { get; }
        Guid    SaveId { get; }
        long    SizeBytes { get; }

        string ProjectFolderPath { get; set; }


        IDictionary<string, string> Metadata { get; }

        Uri GenerateInvitationUri(Guid invitedOwnerId);
    }
}
