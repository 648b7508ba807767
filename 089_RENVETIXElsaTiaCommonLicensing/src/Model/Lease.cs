using System;
using System.ComponentModel;
using Newtonsoft.Json;
using NLog;
using RENVETIX.ElsaTia.Common.Licensing.Internal;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// A lease on a licence seat, as granted by the licence server in a signed JWT. A lease is only
/// ever built by <see cref="FromJwt"/>, which accepts a token only when its signature verifies
/// against the product's public key.
/// </summary>
[Serializable]
public sealed class Lease : INotifyPropertyChanged
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();

    public string? Id { get; set; }
    public string? DisplayId { get; set; }

    public DateTime IssuedAt { get; set; }
    /// <summary>
    /// From this time on the lease should be renewed.
    /// </summary>
    public DateTime RenewAt { get; set; }
    /// <summary>
    /// From this time on the user is warned that the lease will expire.
    /// </summary>
    public DateTime WarningAt { get; set; }
    /// <summary>
    /// The lease expires here; until <see cref="UnusableAt"/> it is still usable (grace period).
    /// </summary>
    public DateTime ExpirationAt { get; set; }
    /// <summary>
    /// From this time on the lease can no longer be used.
    /// </summary>
    public DateTime UnusableAt { get; set; }

    public License? License { get; set; }
    public LicensePool? LicensePool { get; set; }
    public UserAccount? Requester { get; set; }
    public bool RequesterIsOwner { get; set; }

    public bool IsDesktop { get; set; }
    public bool IsCloud { get; set; }
    public bool IsRenewed { get; set; }
    public bool Unreturnable { get; set; }
    public bool MayKeepOnExit { get; set; }
    public string? Platform { get; set; }
    public string? ApplicationPlatform { get; set; }
    public string? ApplicationVersion { get; set; }
    /// <summary>
    /// The machine the lease was granted for; see <see cref="IsValid"/>.
    /// </summary>
    public string? AgentIdentifier { get; set; }
    public string? Message { get; set; }
    public LeaseOperatingMode OperatingMode { get; set; }
    public ulong ShareCloudQuotaSizeBytes { get; set; }

    /// <summary>
    /// Raised when the rating of the lease (<see cref="LeaseValidity"/>) changes; the token's own
    /// values do not change.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler? PropertyChanged;

    private LeaseValidity _LeaseValidity;

    /// <summary>
    /// Set by <see cref="LeaseUserNotification"/> when it rates the lease; not part of the token.
    /// </summary>
    [JsonIgnore]
    public LeaseValidity LeaseValidity
    {
        get => _LeaseValidity;
        set
        {
            if (_LeaseValidity == value)
                return;
            _LeaseValidity = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LeaseValidity)));
        }
    }

    /// <summary>
    /// Local UTC time at which the server response carrying this lease was received; not part of
    /// the token.
    /// </summary>
    [JsonIgnore] public DateTime DiagnosticServerResponseTime { get; set; }

    /// <summary>
    /// The JWT this lease was read from, kept so that it can be stored and sent again as it was.
    /// </summary>
    [JsonIgnore] public string? OriginalContent { get; private set; }




    /// <summary>
    /// Reads a lease from a JWT. The token's signature must verify against the product's public
    /// key (<see cref="CryptoHelpers.ExtractValidatedPayload{T}"/>); otherwise, or when the token
    /// cannot be read, null ("no lease") is returned. The lease's own times (expiration, unusable)
    /// are kept as given and checked by the callers.
    /// </summary>
    public static Lease? FromJwt(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            Log.Error("Empty lease token");
            return null;
        }

        var lease = jwt.Trim().ExtractValidatedPayload<Lease>();
        if (lease is null)
        {
            Log.Error("Lease token was refused");
            return null;
        }

        lease.OriginalContent = jwt.Trim();
        return lease;
    }




    /// <summary>
    /// A stored lease is valid for this application only when it was granted for this machine.
    /// </summary>
    public bool IsValid(LeaseMetadata leaseMetadata)
    {
        return leaseMetadata != null && AgentIdentifier != null && AgentIdentifier == leaseMetadata.AgentIdentifier;
    }
}
