namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// Ignored means no join was attempted; Success* and Fail* prefixes separate the outcomes.
/// </summary>
public enum JoinPoolResponse
{
    Ignored,
    SuccessPoolJoined,
    SuccessAlreadyMember,
    FailCannotJoinOwnPool,
    FailWrongInviteKey,
    FailInviteKeyDeactivated,
    FailUserBlocked,
    FailUnauthorized,
    FailException,
    /// <summary>
    /// The server could not be reached.
    /// </summary>
    Offline,

    // The names the sign-in dialogs use; each names the same outcome.
    ErrorToken = FailWrongInviteKey,
    ErrorCodeAlreadyUsed = FailInviteKeyDeactivated,
    LicenseRevoked = FailUserBlocked,
    CommunicationError = FailException
}
