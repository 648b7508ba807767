using System;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// What a lease request tells the licence server about this installation (sent as the JSON body
/// of the lease request and as the query of the offline lease page). A lease is only accepted
/// for the agent identifier given here, see <see cref="Lease.IsValid"/>.
/// </summary>
[Serializable]
public sealed class LeaseMetadata
{
    public LeaseMetadata(string agentIdentifier, string applicationVersion)
    {
        AgentIdentifier = agentIdentifier;
        ApplicationVersion = applicationVersion;
    }

    /// <summary>
    /// The unique machine id of this installation.
    /// </summary>
    public string AgentIdentifier { get; }
    public string ApplicationVersion { get; }
    public string ApplicationPlatform { get; } = "Windows";
    /// <summary>
    /// The licence pool asked for, or null to let the server choose.
    /// </summary>
    public string? PreferredPoolId { get; private init; }
    /// <summary>
    /// The lease time asked for; 0 asks for the server's default.
    /// </summary>
    public int ExpectedLeaseTimeMinutes { get; private init; }

    /// <summary>
    /// A copy for one request, with the pool and lease time asked for.
    /// </summary>
    public LeaseMetadata Clone(string? preferredPoolId, int expectedLeaseTimeMinutes)
    {
        return new LeaseMetadata(AgentIdentifier, ApplicationVersion)
        {
            PreferredPoolId = preferredPoolId,
            ExpectedLeaseTimeMinutes = expectedLeaseTimeMinutes
        };
    }
}
