/*
 * Sets the authenticated user id on each Application Insights item to an uppercase hex SHA-256
 * hash of the license owner's GUID. ResolveUserId reads the owner id and reuses the cached hash
 * while that id is unchanged. When the id changes, it recomputes the hash under a lock. Any
 * failure is swallowed, so the item still goes out, just without a user id.
 */
using JetBrains.Annotations;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using RENVETIX.ElsaTia.Common.Licensing;
using System;
using System.Security.Cryptography;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

/// <summary>Initializer that populates <c>AuthenticatedUserContext.Id</c> with a SHA-256 hash of the license owner's GUID.</summary>
/// <remarks>Leaves the user id unset when no owner id is available from <see cref="IAuthorizedBackend.OwnerId"/>.</remarks>
public sealed class ApplicationInsightsUserTelemetryInitializer : ITelemetryInitializer
{
    private const string Pepper = "";
    private Guid lastOwnerId;
    private string? cachedUserId;
    private readonly object syncRoot = new();

    public void Initialize( ITelemetry? telemetry )
    {
        var context = telemetry?.Context;

        if ( context is null )
        {
            return;
        }

        try
        {
            var userId = ResolveUserId();

            if ( userId is not null )
            {
                context.User.Id = userId;
            }
        }
        catch
        {
            // Defensive: telemetry initializer must not throw.
        }
    }

    private string? ResolveUserId()
    {
        var ownerId = IAuthorizedBackend.Global?.OwnerId;

        if ( ownerId is not { } id )
        {
            return null;
        }

        // The lock keeps lastOwnerId and cachedUserId consistent when the SDK initializes items on
        // several threads at once.
        lock ( syncRoot )
        {
            if ( cachedUserId is not null && lastOwnerId == id )
            {
                return cachedUserId;
            }

            // The lowercase "D" form (32 hex digits in 8-4-4-4-12 groups with hyphens) makes the
            // same GUID always hash the same way. The hex result is 64 characters long.
            var pepperedId = id.ToString( "D" ).ToLowerInvariant();
            var hash = Convert.ToHexString( SHA256.HashData( Encoding.UTF8.GetBytes( pepperedId + Pepper ) ) );

            lastOwnerId = id;
            cachedUserId = hash;
            return hash;
        }
    }
}
