namespace RENVETIX.ElsaTia.Common.Licensing;




/// <summary>
/// States are listed from least to most capable.
/// </summary>
public enum LicenseManagerState
{
    /// <summary>
    ///     This is the state we are in when we are not authenticated. There must be a valid token for authentication, that is at least valid for 24 hours.
    /// </summary>
    Offline,
    /// <summary>
    ///     We have a valid token but the lease is empty
    /// </summary>
    Unauthorized,
    /// <summary>
    ///     We have a lease but the wallet is empty = we're going into read-only mode
    /// </summary>
    Authorized,
    /// <summary>
    ///     This is the state we are in when everything is okay
    /// </summary>
    Leased,
    /// <summary>
    ///     Working with the live licence server (the manager's Online stage)
    /// </summary>
    Online,
    /// <summary>
    ///     Working with the shadow (staging) licence server (the manager's Shadow stage)
    /// </summary>
    Shadow,

    // The names of the steps the licence service takes in each state; each names the same value.
    /// <summary>No valid tokens: the user must sign in.</summary>
    AuthFlow = Unauthorized,
    /// <summary>Signed in without a lease: a lease is requested.</summary>
    Lease = Authorized,
    /// <summary>Signed in without a lease, the user having no licence yet.</summary>
    NoLicenseForUser = Authorized,
    /// <summary>A lease is held: the stored lease is used (and renewed when due).</summary>
    CachedLease = Leased,
    /// <summary>Offline: a lease is asked for through the offline lease page.</summary>
    RequestOfflineLease = Offline
}
