namespace RENVETIX.ElsaTia.Common.Licensing;




public enum BackendStage
{
    /// <summary>
    /// Stage numbers are explicit, so stored values stay stable when members are added.
    /// </summary>
    FromLeaseDevForTesting=5, // Used to get the backend stage from the lease.dat file, added for ATL-19057
    FromLease = 4, // Used to switch test settings
    Development = 3, // Not in use, deprecated
    Testing = 2, // Apis with data in Midgard
    Staging = 1, // Apis with data in Lotus, "stag" for authentication
    Production = 0, // Apis with data in Annie

    // Other names for the same stages
    Release = Production, // the name of the BackendStage configuration value
    Live = Production,
    Beta = Staging,
    Dev = Development,
    Internal = FromLease, // the processing cloud's buckets follow the backend's own stage
    SameAsBackend = FromLeaseDevForTesting, // as FromLease, the testing backend using the "dev" buckets

    // The licence manager stages of the licence requests: online is the live licence server, the
    // shadow server is the staging copy of it; offline reaches no licence server (so no lease).
    Online = Production,
    Shadow = Staging,
    Offline = 6
}




public enum CydavioServerRegion
{
    UnitedStates,
    Europe,
    Us = UnitedStates,
    Eu = Europe
}
