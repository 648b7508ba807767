/*
 * Converts between the client echo types and the service's message types. The input is wrapped
 * into a monitor request carrying its Hello text, and the output is read back from the World text
 * of the matching monitor reply.
 */
using System.Threading;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Monitor;

public readonly struct BackgroundEchoClientInput
{
  public string Hello { get; init; }

  public BackgroundEchoClientInput(string hello) {
    Hello = hello;
  }

  public Actions.Requests.Services ToServiceRequest()
  {
    // The echo is nested inside a monitor request, which sits inside the services envelope, and a
    // null Hello goes out as an empty string.
    return new Actions.Requests.Services
    {
      MonitorRequest = new Actions.Requests.Services.Types.MonitorRequest
      {
        BackgroundEcho = new Actions.Requests.Services.Types.MonitorRequest.Types.BackgroundEcho
        {
          Hello = Hello ?? string.Empty
        }
      }
    };
  }
}

public readonly struct BackgroundEchoClientOutput
{
  public string World { get; init; }

  public BackgroundEchoClientOutput(string world) {
    World = world;
  }

  public static BackgroundEchoClientOutput? FromServiceReply(ActionReply actionReply)
  {
    var backgroundEchoReply = actionReply.Success.Services.MonitorReply.BackgroundEcho;

    // Returns null instead of an output when the reply has no echo part.
    return backgroundEchoReply is null
      ? null
      : new BackgroundEchoClientOutput(
        backgroundEchoReply.World);
  }
}
