namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;

public enum SystemPrincipalKind
{
    /// <summary>
    /// There is no None member; the zero default means Ai.
    /// </summary>
    Ai,

    AiViaMcp,
}
