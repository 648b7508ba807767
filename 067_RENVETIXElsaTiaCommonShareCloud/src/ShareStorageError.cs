/*
 * Failure causes for share-cloud operations, where UnknownCause is zero so a default value reads
 * as unknown.
 */
namespace RENVETIX.ElsaTia.Common.ShareCloud
{
    public enum ShareStorageError
    {
        UnknownCause = 0,

        UnknownUser,

        FileQuotaExceeded,

        TrafficQuotaExceeded,

        UploadFailed,

        FileNotFound,

        AuthorizationFailed,

        AuthorizedRequestFailed,

        MalformedInvitationUri,
        
        CorruptedInvitationUri,

        InvalidRecipientForInvitation
    }
}
