/*
 * Formats each trace event as one line passed to Diagnostic.Trace. The line carries the cookie in
 * eight hex digits, the traced object's type name and hash code, the interface and method, and the
 * argument text, result or exception. ActiveXTraceCoordinator registers this tracer when
 * Diagnostic.DefaultTrace is set. Unlike ConsoleTracer it adds no timestamp or thread id.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  public class DiagnosticTracer : IActiveXTracer
  {
    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Diagnostic.Trace(System.IFormatProvider,System.String,System.Object[])", Justification = "Is default trace")]
    public void TraceEnter( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string args )
    {
      Diagnostic.Trace( "{0:X8}  {1}.{2} - {3}::{4} ({5}) ENTER".NlsNeutral(), cookie, GetName(self), GetHash(self), interfaceName, methodName, args );
    }

    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Diagnostic.Trace(System.IFormatProvider,System.String,System.Object[])", Justification = "Is default trace")]
    public void TraceExit( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs )
    {
      Diagnostic.Trace( "{0:X8}  {1}.{2} - {3}::{4} ({5}) EXIT".NlsNeutral(),  cookie, GetName(self), GetHash(self), interfaceName, methodName, outArgs );
    }

    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Diagnostic.Trace(System.IFormatProvider,System.String,System.Object[])", Justification = "Is default trace")]
    public void TraceExit<TResult>( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs, TResult result )
    {
      // The result is passed after the out-argument text and fills the seventh placeholder, placed
      // after EXIT.
      Diagnostic.Trace( "{0:X8}  {1}.{2} - {3}::{4} ({5}) EXIT {6}".NlsNeutral(),  cookie, GetName(self), GetHash(self), interfaceName, methodName, outArgs, result );
    }

    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Diagnostic.Trace(System.IFormatProvider,System.String,System.Object[])", Justification = "Is default trace")]
    public void TraceError( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, Exception exception )
    {
      // The exception object itself is passed as the last argument, so the text shown comes from
      // the formatting of that object.
      Diagnostic.Trace( "{0:X8}  {1}.{2} - {3}::{4} ERROR {5}".NlsNeutral(), cookie, GetName(self), GetHash(self), interfaceName, methodName, exception );
    }

    /// <summary>
    /// Accepts null, so events for a missing traced object are still logged, with an empty name.
    /// </summary>
    private static string GetName(IActiveXTracedObject self)
    {
      if (self == null)
        return null;
      return self.GetType().Name;
    }

    /// <summary>
    /// GetHashCode is not guaranteed to be unique, so the hash helps tell instances apart but does
    /// not identify them.
    /// </summary>
    private static int GetHash(IActiveXTracedObject self)
    {
      if (self == null)
        return 0;
      return self.GetHashCode();
    }
  }
}
