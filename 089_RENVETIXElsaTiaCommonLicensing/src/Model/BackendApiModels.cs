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
    /// <summary>No answer from the server.</summary>
    NoResponse = Offline,
    /// <summary>A lease was granted.</summary>
    Ok = LeaseGranted,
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
    // The names the licence service uses; each names the same value.
    Valid = EverythingIsFine,
    Expiring = WillExpireSoon,
    ExpiringSoon = WillExpireSoon,
    ExpiredGrace = ExpiredButUsable,
    ExpiredFinal = Expired,
    NotValid = NoLease,
    NotAvailable = NoLease
}
