/*
 * Writes each trace event as one console line. The line starts with the current tick count, the
 * cookie in eight hex digits and the managed thread id. It continues with the traced object's type
 * name and hash code, the interface and method, and then the argument text, the result or the
 * exception.
 */
using System;
using System.Threading;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  public class ConsoleTracer : IActiveXTracer
  {
    public void TraceEnter( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string args )
    {
      // The tick format groups digits with literal dots from the right, so 123456789 ticks print
      // as 12.345.6789.
      Console.WriteLine( "{0:#0\\.000\\.0000}..{1:X8} ~{2:X2}  {3}.{4} - {5}::{6} ({7}) ENTER".NlsNeutral(), DateTime.Now.Ticks, cookie, Thread.CurrentThread.ManagedThreadId, GetName(self), GetHash(self), interfaceName, methodName, args );
    }

    public void TraceExit( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs )
    {
      Console.WriteLine( "{0:#0\\.000\\.0000}..{1:X8} ~{2:X2}  {3}.{4} - {5}::{6} ({7}) EXIT".NlsNeutral(), DateTime.Now.Ticks, cookie, Thread.CurrentThread.ManagedThreadId, GetName(self), GetHash(self), interfaceName, methodName, outArgs );
    }

    public void TraceExit<TResult>( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs, TResult result )
    {
      Console.WriteLine( "{0:#0\\.000\\.0000}..{1:X8} ~{2:X2}  {3}.{4} - {5}::{6} ({7}) EXIT {8}".NlsNeutral(), DateTime.Now.Ticks, cookie, Thread.CurrentThread.ManagedThreadId, GetName(self), GetHash(self), interfaceName, methodName, outArgs, result );
    }

    public void TraceError( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, Exception exception )
    {
      Console.WriteLine( "{0:#0\\.000\\.0000}..{1:X8} ~{2:X2}  {3}.{4} - {5}::{6} ERROR {7}".NlsNeutral(), DateTime.Now.Ticks, cookie, Thread.CurrentThread.ManagedThreadId, GetName(self), GetHash(self), interfaceName, methodName, exception );
    }

    /// <summary>
    /// A null self prints as an empty type name, and GetHash gives 0 for it.
    /// </summary>
    private static string GetName(IActiveXTracedObject self)
    {
      if (self == null)
        return null;
      return self.GetType().Name;
    }

    private static int GetHash(IActiveXTracedObject self)
    {
      if (self == null)
        return 0;
      return self.GetHashCode();
    }
  }
}
