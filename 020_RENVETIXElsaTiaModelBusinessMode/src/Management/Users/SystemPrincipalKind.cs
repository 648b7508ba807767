namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;

public enum SystemPrincipalKind
{
    /// <summary>
    /// There is no None member; the zero default means Ai.
    /// </summary>
    Ai,

    AiViaMcp,

    /// <summary>Same as <see cref="AiViaMcp"/>.</summary>
    Mcp = AiViaMcp,

    /// <summary>Same as <see cref="AiViaMcp"/>.</summary>
    MCPAssistant = AiViaMcp,

    /// <summary>Same as <see cref="AiViaMcp"/>: the system principal the MCP server acts as.</summary>
    System = AiViaMcp,

    /// <summary>The administrator principal, which the entity and sentiment retrieval results act as.</summary>
    Admin,

    /// <summary>No system principal is named.</summary>
    Undefined,

    /// <summary>Same as <see cref="Ai"/>: the principal that the conversational AI's memos and codings are made as.</summary>
    SystemUser = Ai,
}
