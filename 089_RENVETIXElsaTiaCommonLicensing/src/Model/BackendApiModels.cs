namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// Outcome of a lease request to the backend. The names after the first list are the ones the
/// licence service and its dialogs use; each names the same outcome.
/// </summary>
public enum LeaseResponseCode {
    Unknown,
    Offline,
    LeaseGranted, LeaseRenewed, LicenseExpired,
    MultipleLicensePoolsAvailable, BadRequest, Unauthorized,
    NoMatchingLicense, NoFreeSeats, LicenseRemoved,
    /// <summary>The server rejected the client nonce of the request.</summary>
    InvalidClientNonce,
    /// <summary>The client nonce of the request was already used or is too old.</summary>
    OldClientNonce,
    /// <summary>The network the request comes from may not use the licence.</summary>
    InsufficientNetworkPermission,
    /// <summary>Concurrent lease requests for the same seat contradict each other.</summary>
    ConcurrencyConfusion,
    /// <summary>No answer from the server.</summary>
    NoResponse = Offline,
    /// <summary>A lease was granted.</summary>
    Ok = LeaseGranted,
    Success = LeaseGranted,
    LeaseApproved = LeaseGranted,
    Undefined = Unknown,
    InvalidToken = Unauthorized,
    InsufficientLicense = NoMatchingLicense,
    AllLicensesInUse = NoFreeSeats,
    LeaseRequirementsNotMet = MultipleLicensePoolsAvailable,
    Expired = LicenseExpired,
    /// <summary>The server answered with a status that no outcome stands for.</summary>
    InternalServerError = Unknown,
    /// <summary>401: the user has no access to the licence system.</summary>
    UnknownPool = Unauthorized,
    /// <summary>403: no licence matches the user.</summary>
    UnknownUser = NoMatchingLicense,
    /// <summary>409: all seats of the licence are in use.</summary>
    UserLimitExceeded = NoFreeSeats,
    /// <summary>400: the request could not be validated.</summary>
    InvalidRequest = BadRequest
}




/// <summary>
/// Lease health, from fine through expired to missing.
/// </summary>
public enum LeaseValidity
{
    EverythingIsFine,
    WillExpireSoon,
    ExpiredButUsable,
    Expired,
    NoLease,
    /// <summary>
    /// A notification that is not to be shown; the licence manager does not raise it.
    /// </summary>
    Inactive,
    /// <summary>
    /// A validity that no other value stands for.
    /// </summary>
    Unknown,
    // The names the licence service uses; each names the same value.
    Valid = EverythingIsFine,
    Expiring = WillExpireSoon,
    ExpiringSoon = WillExpireSoon,
    ExpiredGrace = ExpiredButUsable,
    ExpiredFinal = Expired,
    NotValid = NoLease,
    NotAvailable = NoLease
}
