/*
 * Fans one traced ActiveX call out to a set of tracers. Each Trace overload runs the supplied
 * action and, when at least one tracer is registered, brackets it with TraceEnter and then
 * TraceExit or TraceError on every tracer, all tagged with one shared cookie. The tracer set lives
 * in a single array field that is never changed in place: AddTracer and RemoveTracer build a new
 * array and swap it in through the compare-exchange loop in ModifyTracers, so Trace can read it
 * without locks. The constructor adds a DiagnosticTracer when Diagnostic.DefaultTrace is set, and
 * the overloads differ only in their return value and out parameters.
 */
using System;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  class ActiveXTraceCoordinator
  {
    /// <summary>
    /// Copy-on-write tracer list. It is null before any add and an empty array after the last
    /// remove. It is replaced only through ModifyTracers and read with Volatile.Read, so a reader
    /// sees either the old or the new array, never one being built.
    /// </summary>
    IActiveXTracer[] Tracers;
    /// <summary>
    /// Last cookie handed out. Because of Interlocked.Increment the first traced call gets 1 and
    /// the next gets 2, and after int.MaxValue the value wraps to int.MinValue without throwing.
    /// </summary>
    int Cookie;

    public ActiveXTraceCoordinator()
    {
      if (Diagnostics.Diagnostic.DefaultTrace)
        AddTracer( new DiagnosticTracer() );
    }

    internal void AddTracer( IActiveXTracer tracer )
    {
      Contract.RequiresNotNull( tracer, "tracer" );

      // Appends at the end, so tracers are notified in registration order. Adding the same
      // instance twice keeps both entries, and that tracer is then called twice per event.
      ModifyTracers(tracers => (tracers ?? Enumerable.Empty<IActiveXTracer>()).Concat( new [] { tracer } ).ToArray());
    }

    internal void RemoveTracer(IActiveXTracer tracer)
    {
      Contract.RequiresNotNull(tracer, "tracer");

      // Filters by reference inequality, so every entry of this instance is dropped. Removing an
      // unknown tracer yields an equal copy, and removing the last one leaves an empty array
      // rather than null.
      ModifyTracers(tracers => tracers == null ? null : tracers.Where(t => t != tracer).ToArray());
    }

    /// <summary>
    /// Applies the transform to the current array and publishes the result only if no other thread
    /// replaced the array meanwhile; otherwise it rereads and retries. The transform can therefore
    /// run several times per call and must have no side effects. Example: threads adding A and B
    /// both start from [D]; one exchange stores [D,A], the other fails, reruns on [D,A] and stores
    /// [D,A,B].
    /// </summary>
    void ModifyTracers( Func<IActiveXTracer[], IActiveXTracer[]> action )
    {
      Contract.RequiresNotNull( action, "action" );
      // Simple exchange loop to avoid locks
      for (; ; )
      {
        IActiveXTracer[] oldTracers = Volatile.Read( ref Tracers );
        IActiveXTracer[] newTracers = action( oldTracers );
        // Returns the value the field held before the exchange, so the swap took place only if
        // that value is still oldTracers.
        IActiveXTracer[] actualValue = Interlocked.CompareExchange( ref Tracers, newTracers, oldTracers );
        if (actualValue == oldTracers)
          break;
      }
    }

    /// <summary>
    /// Traces a void call. The array is read once, so a tracer added or removed during the call
    /// gets no unmatched enter or exit. Without tracers the action runs directly and args is never
    /// invoked, which keeps argument formatting off the untraced path.
    /// </summary>
    internal void Trace
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      Action               action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        action();
      }
      else
      {
        // One cookie per call links its enter event with the matching exit or error event when
        // calls from several threads, or nested calls, interleave.
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        // TraceEnter runs before the try, so a tracer that throws there stops the call before
        // action runs, and no error is reported. Inside the try, an exception from action or from
        // any TraceExit reaches every tracer's TraceError.
        try
        {
          action();
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, string.Empty );
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          // Rethrows with the original stack, so tracing neither swallows nor replaces the
          // caller's exception.
          throw;
        }
      }
    }

    /// <summary>
    /// Works like the void overload, but outArgs is evaluated after action succeeds, so it can
    /// describe values that action set. If outArgs throws, that is reported to the tracers as an
    /// error of the call.
    /// </summary>
    internal void Trace
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      Func<string>         outArgs,
      Action               action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        action();
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          action();
          string outArgText = outArgs == null ? string.Empty : outArgs();
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, outArgText );
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }

    /// <summary>
    /// Returns the result of action and also passes it to each TraceExit so tracers can log it. The
    /// exit text is empty because this overload has no out formatter.
    /// </summary>
    internal TResult Trace<TResult>
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      Func<TResult>        action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        return action();
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          TResult result = action();
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, string.Empty, result );
            
          return result;
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }

    /// <summary>
    /// outArgs receives the result, so the exit text can be built from it. It runs only on success
    /// and only when tracers exist.
    /// </summary>
    internal TResult Trace<TResult>
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      Func<TResult, string>outArgs,
      Func<TResult>        action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        return action();
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          TResult result = action();
          string  outArgText = outArgs == null ? string.Empty : outArgs(result);
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, outArgText, result );
            
          return result;
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }

    /// <summary>
    /// Func cannot declare out parameters, so this delegate lets a wrapped call hand an out value
    /// back through Trace.
    /// </summary>
    public delegate TResult FuncOut<TOut1, out TResult>(out TOut1 out1);

    /// <summary>
    /// Passes out1 straight to action, so action itself writes the caller's variable on both the
    /// traced and the untraced path.
    /// </summary>
    internal TResult Trace<TOut1, TResult>
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      out TOut1            out1,
      FuncOut<TOut1,TResult> action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        return action( out out1 );
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          TResult result = action( out out1 );
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, string.Empty, result );
            
          return result;
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }

    /// <summary>
    /// outArgs gets the out value and the result after action returns, so the exit text can show
    /// both.
    /// </summary>
    internal TResult Trace<TOut1, TResult>
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      Func<TOut1, TResult, string> outArgs,
      out TOut1            out1,
      FuncOut<TOut1, TResult> action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        return action( out out1 );
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          TResult result = action( out out1 );
          string  outArgText = outArgs == null ? string.Empty : outArgs(out1, result);
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, outArgText, result );
            
          return result;
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }

    /// <summary>
    /// Two-out-parameter counterpart of FuncOut, used by the overloads below.
    /// </summary>
    public delegate TResult FuncOutOut<TOut1, TOut2, out TResult>(out TOut1 out1, out TOut2 out2);

    internal TResult Trace<TOut1, TOut2, TResult>
    (
      IActiveXTracedObject self,
      Interface            interfaceName,
      string               methodName,
      Func<string>         args,
      out TOut1            out1,
      out TOut2            out2,
      FuncOutOut<TOut1, TOut2, TResult> action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        return action( out out1, out out2 );
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          TResult result = action( out out1, out out2 );
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, string.Empty, result );
            
          return result;
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }

    /// <summary>
    /// Same as the previous overload, plus an outArgs formatter over both out values and the
    /// result, evaluated only on success.
    /// </summary>
    internal TResult Trace<TOut1, TOut2, TResult>
    (
      IActiveXTracedObject  self,
      Interface             interfaceName,
      string                methodName,
      Func<string>          args,
      Func<TOut1, TOut2, TResult, string> outArgs,
      out TOut1             out1,
      out TOut2             out2,
      FuncOutOut<TOut1, TOut2, TResult> action
    )
    {
      IActiveXTracer[] tracers = Volatile.Read( ref Tracers );
      if (tracers == null || tracers.Length == 0)
      {
        return action( out out1, out out2 );
      }
      else
      {
        int    cookie  = Interlocked.Increment( ref Cookie );
        string argText = args == null ? string.Empty : args();
        for (int i = 0; i < tracers.Length; i++)
          tracers[i].TraceEnter( cookie, self, interfaceName, methodName, argText );

        try
        {
          TResult result = action( out out1, out out2 );
          string  outArgText = outArgs == null ? string.Empty : outArgs(out1, out2, result);
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceExit( cookie, self, interfaceName, methodName, outArgText, result );
            
          return result;
        }
        catch(Exception exc)
        {
          for (int i = 0; i < tracers.Length; i++)
            tracers[i].TraceError( cookie, self, interfaceName, methodName, exc );

          throw;
        }
      }
    }
  }
}
