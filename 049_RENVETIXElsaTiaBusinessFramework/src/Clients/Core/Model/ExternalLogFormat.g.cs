#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model {

  #region Enums
  /// <summary>
  /// External log
  /// </summary>
  public enum ExternalLogFormat {
    /// <summary>
    /// none of the switches have been set
    /// </summary>
    [pbr::OriginalName("UNKNOWN")] Unknown = 0,
    /// <summary>
    /// show the date (the date is formated like: YYYY:MM:DD:)
    /// </summary>
    [pbr::OriginalName("DATE")] Date = 1,
    /// <summary>
    /// show the time (the time is formated like: HH:MM.SSSS:)
    /// </summary>
    [pbr::OriginalName("TIME")] Time = 2,
    /// <summary>
    /// show the thread on which an entry was logged (like: th_9812:)
    /// </summary>
    [pbr::OriginalName("THREAD")] Thread = 4,
    /// <summary>|
    /// show the source file and the line number (like: .\atlasti_lite.cxx:007E)
    /// </summary>
    [pbr::OriginalName("SOURCE_FILE_LINE")] SourceFileLine = 8,
    /// <summary>
    /// show the function name (like: [CtrlLpPresentationDspoint:EventXPrintEnd] )
    /// </summary>
    [pbr::OriginalName("FUNCTION")] Function = 16,
  }

  /// <summary>
  /// External log level
  /// </summary>
  public enum ExternalLogLevel {
    [pbr::OriginalName("TRACE")] Trace = 0,
    [pbr::OriginalName("DEBUG")] Debug = 1,
    [pbr::OriginalName("INFO")] Info = 2,
    [pbr::OriginalName("WARN")] Warn = 3,
    [pbr::OriginalName("ERROR")] Error = 4,
    [pbr::OriginalName("FATAL")] Fatal = 5,
  }

  #endregion

}

#endregion Designer generated code
