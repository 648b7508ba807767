/*
 * An NLog target named "XRay" that sends logged exceptions to AWS X-Ray. For each event carrying
 * an exception it opens a "RENVETIXException" segment, attaches the exception and closes the
 * segment in the finally block; other events are ignored.
 */
using Amazon.XRay.Recorder.Core;
using Microsoft.Extensions.Configuration;
using NLog;
using NLog.Targets;
using System;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Diagnostics;

[Target("XRay")]
public sealed class XRayTarget : Target
{
  static XRayTarget()
  {
    AWSXRayRecorder.InitializeInstance();
  }

  protected override void Write(LogEventInfo logEvent)
  {
    if (logEvent.Exception is null)
    {
      return;
    }
    ((AWSXRayRecorderImpl)AWSXRayRecorder.Instance).BeginSegment("RENVETIXException");
    try
    {
      ((AWSXRayRecorderImpl)AWSXRayRecorder.Instance).AddException(logEvent.Exception);
    }
    catch(Exception ex)
    {
      // A failure to attach goes to standard error instead of being rethrown into NLog.
      Console.Error.WriteLine($"Caught exception in XRayTarget: {ex}");
    }
    finally
    {
      ((AWSXRayRecorderImpl)AWSXRayRecorder.Instance).EndSegment();
    }
  }
}
