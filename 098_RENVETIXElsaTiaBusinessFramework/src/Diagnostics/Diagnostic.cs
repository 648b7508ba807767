using System;
using System.Globalization;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  /// <summary>
  /// The diagnostic log of the HTML controls.
  /// </summary>
  public static class Diagnostic
  {
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// True when the diagnostic log takes trace lines, so the default tracer is added.
    /// </summary>
    public static bool DefaultTrace => Log.IsTraceEnabled;

    /// <summary>
    /// Writes one trace line, formatted with the invariant culture.
    /// </summary>
    public static void Trace( string format, params object[] args )
    {
      Log.Trace( CultureInfo.InvariantCulture, format, args );
    }
  }
}
