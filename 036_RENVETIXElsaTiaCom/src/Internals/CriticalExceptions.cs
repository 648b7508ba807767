/*
 * IsCriticalException first strips TargetInvocationException layers through Unwrap, then tests the
 * result against a fixed list of runtime failure types.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using TargetInvocationException = System.Reflection.TargetInvocationException;

namespace RENVETIX.ElsaTia.Com.Internals;

internal static class CriticalExceptions
{
    internal static bool IsCriticalException(Exception ex)
    {
        // Without this, a NullReferenceException thrown inside a reflected call would arrive
        // wrapped and would not count as critical.
        ex = Unwrap(ex);
        return ex is NullReferenceException
               || ex is StackOverflowException
               || ex is OutOfMemoryException
               || ex is ThreadAbortException
               || ex is SEHException
               || ex is SecurityException;
    }

    internal static Exception Unwrap(Exception ex)
    {
        // Stops at the first exception that is not a TargetInvocationException, or that has no
        // inner exception; for example, TIE(TIE(NullReference)) yields the NullReferenceException.
        while (ex.InnerException != null && ex is TargetInvocationException)
            ex = ex.InnerException;

        return ex;
    }
}
