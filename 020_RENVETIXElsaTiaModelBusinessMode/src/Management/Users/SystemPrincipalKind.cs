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

    /// <summary>Same as <see cref="Ai"/>: the principal that the machine-learning retrieval results (entities, sentiments) are coded as.</summary>
    Admin = Ai,

    /// <summary>Same as <see cref="Ai"/>: the principal that the conversational AI's memos and codings are made as.</summary>
    SystemUser = Ai,
}
