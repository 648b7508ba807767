namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// The second names are the ones some views and telemetry use; each names the same value.
/// </summary>
public enum LicenseType
{
#pragma warning disable CS1591
    Commercial, Educational, Student, Government, Campus, Trial, Training, Beta,
    // The licence models that the core server's licence messages name.
    Stand, Small, Company, Multi, Solo, Enterprise, ElsatiaUpgrade,
    Education = Educational,
    TrialVersion = Trial,
    TrialInstallationLicense = Trial,
    TrainingEducational = Training
#pragma warning restore CS1591
}

public enum LicenseClass
{
#pragma warning disable CS1591
    Unknown, Permanent, Subscription, Trial, Test, Demonstration, Commercial
#pragma warning restore CS1591
}

/// <summary>
/// With AiBlocked the lease works but AI features are disabled (by the licence owner); the views
/// call this mode LimitedUI or Restricted.
/// </summary>
public enum LeaseOperatingMode
{
    Unlimited,
    AiBlocked,
    /// <summary>The lease names no operating mode that this version knows.</summary>
    Unknown,
    /// <summary>The lease is held for a client that reaches the licence server through a proxy.</summary>
    ProxyClient,
    LimitedUI = AiBlocked,
    Restricted = AiBlocked
}
