/*
 * Event contract exposing the identifier of a completed asynchronous action.
 */
namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

public interface IAsyncActionCompleteEvent
{
  public string Identifier { get; }
}
