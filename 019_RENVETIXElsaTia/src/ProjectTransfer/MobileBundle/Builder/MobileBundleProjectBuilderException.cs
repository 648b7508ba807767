using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Builder;

/// <summary>
/// Exception to be signaled as result of project transfer errors
/// </summary>
public class MobileBundleProjectBuilderException : Exception
{
    public MobileBundleProjectBuilderException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Constructor without a message, for callers that have no detail to report.
    /// </summary>
    public MobileBundleProjectBuilderException()
    {
    }

    public MobileBundleProjectBuilderException(string message, Exception originalException)
        : base(message, originalException)
    {
    }
}
