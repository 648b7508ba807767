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
    FailException
}
