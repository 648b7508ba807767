/*
 * Progress report contract exposing a percentage value and a status message.
 */
namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

public interface ICloudProgress
{
  public float ProgressPercentageWhole { get; }
  public string StatusMessage { get; }
}
