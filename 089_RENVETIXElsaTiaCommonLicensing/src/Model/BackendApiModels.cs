namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// Outcome of a lease request to the backend.
/// </summary>
public enum LeaseResponseCode {
    Unknown,
    Offline,
    LeaseGranted, LeaseRenewed, LicenseExpired,
    MultipleLicensePoolsAvailable, BadRequest, Unauthorized,
    NoMatchingLicense, NoFreeSeats, LicenseRemoved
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
    NoLease
}
