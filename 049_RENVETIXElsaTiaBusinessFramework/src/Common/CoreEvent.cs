using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

/// <summary>
/// A core event reports the progress of the cloud processing of its action reply.
/// </summary>
public sealed partial class CoreEvent : ICloudProgress
{
    /// <summary>
    /// The action reply's progress in percent (0 without a reply).
    /// </summary>
    public float ProgressPercentageWhole => ActionReply?.ProgressPercent ?? 0;

    /// <summary>
    /// The action reply's status message (empty without a reply).
    /// </summary>
    public string StatusMessage => ActionReply?.StatusMessage ?? string.Empty;
}
