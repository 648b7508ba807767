namespace RENVETIX.ElsaTia.Common.Licensing.Model;




public enum LicenseType
{
#pragma warning disable CS1591
    Commercial, Educational, Student, Government, Campus, Trial, Training, Beta
#pragma warning restore CS1591
}

public enum LicenseClass
{
#pragma warning disable CS1591
    Unknown, Permanent, Subscription, Trial
#pragma warning restore CS1591
}

/// <summary>
/// With AiBlocked the lease works but AI features are disabled.
/// </summary>
public enum LeaseOperatingMode
{
    Unlimited,
    AiBlocked
}
