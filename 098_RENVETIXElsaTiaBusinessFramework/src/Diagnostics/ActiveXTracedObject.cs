using System;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  /// <summary>
  /// Base of the objects whose interface calls are traced: each Trace overload hands the call to
  /// the ActiveXTraceCoordinator with this object as the traced one.
  /// </summary>
  public abstract class ActiveXTracedObject : IActiveXTracedObject
  {
    readonly ActiveXTraceCoordinator TraceCoordinator;

    internal ActiveXTracedObject( ActiveXTraceCoordinator traceCoordinator )
    {
      TraceCoordinator = traceCoordinator;
    }

    internal void Trace( Interface interfaceName, string methodName, Func<string> args, Action action )
    {
      TraceCoordinator.Trace( this, interfaceName, methodName, args, action );
    }

    internal void Trace( Interface interfaceName, string methodName, Func<string> args, Func<string> outArgs, Action action )
    {
      TraceCoordinator.Trace( this, interfaceName, methodName, args, outArgs, action );
    }

    internal TResult Trace<TResult>( Interface interfaceName, string methodName, Func<string> args, Func<TResult> action )
    {
      return TraceCoordinator.Trace( this, interfaceName, methodName, args, action );
    }

    internal TResult Trace<TResult>( Interface interfaceName, string methodName, Func<string> args, Func<TResult, string> outArgs, Func<TResult> action )
    {
      return TraceCoordinator.Trace( this, interfaceName, methodName, args, outArgs, action );
    }

    internal TResult Trace<TOut1, TResult>( Interface interfaceName, string methodName, Func<string> args, out TOut1 out1, ActiveXTraceCoordinator.FuncOut<TOut1, TResult> action )
    {
      return TraceCoordinator.Trace( this, interfaceName, methodName, args, out out1, action );
    }

    internal TResult Trace<TOut1, TResult>( Interface interfaceName, string methodName, Func<string> args, Func<TOut1, TResult, string> outArgs, out TOut1 out1, ActiveXTraceCoordinator.FuncOut<TOut1, TResult> action )
    {
      return TraceCoordinator.Trace( this, interfaceName, methodName, args, outArgs, out out1, action );
    }

    internal TResult Trace<TOut1, TOut2, TResult>( Interface interfaceName, string methodName, Func<string> args, out TOut1 out1, out TOut2 out2, ActiveXTraceCoordinator.FuncOutOut<TOut1, TOut2, TResult> action )
    {
      return TraceCoordinator.Trace( this, interfaceName, methodName, args, out out1, out out2, action );
    }

    internal TResult Trace<TOut1, TOut2, TResult>( Interface interfaceName, string methodName, Func<string> args, Func<TOut1, TOut2, TResult, string> outArgs, out TOut1 out1, out TOut2 out2, ActiveXTraceCoordinator.FuncOutOut<TOut1, TOut2, TResult> action )
    {
      return TraceCoordinator.Trace( this, interfaceName, methodName, args, outArgs, out out1, out out2, action );
    }
  }
}
