/*
 * A client-side copy of a token's metadata, with conversion to and from the protobuf TokenMetadata
 * message. ToProtobuf builds the message form, and FromProtobuf is used by the list and validate
 * clients to turn reply entries into this struct.
 */
using System.Diagnostics.CodeAnalysis;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.Token;

[SuppressMessage("ReSharper", "UnusedType.Global")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
[SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
public struct TokenMetadata
{
    public string HumanReadableToken { get; set; }
    public string UserId { get; set; }
    public string? UserEmail { get; set; }
    public string? UserName { get; set; }
    public string? OrganizationId { get; set; }
    public string? OrganizationName { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public DateTime CreationTimestamp { get; set; }
    public DateTime ExpirationTimestamp { get; set; }

    public TokenMetadata
    (
        string humanReadableToken,
        string userId,
        string? userEmail, 
        string? userName,
        string? organizationId,
        string? organizationName,
        string? name,
        string? description,
        DateTime creationTimestamp, 
        DateTime expirationTimestamp
    )
    {
        HumanReadableToken = humanReadableToken;
        UserId = userId;
        UserEmail = userEmail;
        UserName = userName;
        OrganizationId = organizationId;
        OrganizationName = organizationName;
        Name = name;
        Description = description;
        CreationTimestamp = creationTimestamp;
        ExpirationTimestamp = expirationTimestamp;
    }
    
    /// <summary>
    /// Null strings become empty because protobuf string fields cannot hold null.
    /// Timestamp.FromDateTime accepts only DateTime values of UTC kind and throws otherwise, so
    /// both timestamps must be UTC before this is called.
    /// </summary>
    public Schema.Actions.TokenMetadata ToProtobuf()
    {
        
        return new Schema.Actions.TokenMetadata
        {
            HumanReadableToken = HumanReadableToken ?? string.Empty,
            UserId = UserId ?? string.Empty,
            UserEmail = UserEmail ?? string.Empty,
            UserName = UserName ?? string.Empty,
            OrganizationId = OrganizationId ?? string.Empty,
            OrganizationName = OrganizationName ?? string.Empty,
            Name = Name ?? string.Empty,
            Description = Description ?? string.Empty,
            CreationTimestamp = Timestamp.FromDateTime(CreationTimestamp),
            ExpirationTimestamp = Timestamp.FromDateTime(ExpirationTimestamp),
        };
    }
    
    /// <summary>
    /// Protobuf strings are never null, so the optional properties come back as empty strings
    /// rather than null. A null set before ToProtobuf therefore does not survive the round trip.
    /// ToDateTime already yields UTC, and ToUniversalTime keeps the kind UTC.
    /// </summary>
    public static TokenMetadata FromProtobuf(Schema.Actions.TokenMetadata tokenMetadata)
    {
        return new TokenMetadata
        (
            tokenMetadata.HumanReadableToken,
            tokenMetadata.UserId,
            tokenMetadata.UserEmail,
            tokenMetadata.UserName,
            tokenMetadata.OrganizationId,
            tokenMetadata.OrganizationName,
            tokenMetadata.Name,
            tokenMetadata.Description,
            tokenMetadata.CreationTimestamp.ToDateTime().ToUniversalTime(),
            tokenMetadata.ExpirationTimestamp.ToDateTime().ToUniversalTime()
        );
    }
}
