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
}
