using System;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  /// <summary>
  /// Receives the ENTER, EXIT and ERROR events of the traced ActiveX interface calls from the
  /// ActiveXTraceCoordinator.
  /// </summary>
  public interface IActiveXTracer
  {
    /// <summary>
    /// Called before the traced method runs, with the argument text.
    /// </summary>
    void TraceEnter( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string args );

    /// <summary>
    /// Called after a traced method without result returned, with the text of its out arguments.
    /// </summary>
    void TraceExit( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs );

    /// <summary>
    /// Called after a traced method returned its result, with the text of its out arguments.
    /// </summary>
    void TraceExit<TResult>( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs, TResult result );

    /// <summary>
    /// Called when the traced method threw; the exception is rethrown afterwards.
    /// </summary>
    void TraceError( int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, Exception exception );
  }
}
