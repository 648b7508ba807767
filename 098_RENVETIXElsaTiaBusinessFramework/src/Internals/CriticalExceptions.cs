/*
 * Decides which exceptions must not be swallowed, judging each by its real cause after reflection
 * wrappers are peeled off.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	internal static class CriticalExceptions
	{
		internal static bool IsCriticalException(Exception ex)
		{
			ex = Unwrap(ex);
			return ex is NullReferenceException || ex is StackOverflowException || ex is OutOfMemoryException || ex is ThreadAbortException || ex is SEHException || ex is SecurityException;
		}
		
		internal static Exception Unwrap(Exception ex)
		{
			// Stops at a non-TargetInvocationException or a wrapper with no inner exception.
			while (ex.InnerException != null && ex is TargetInvocationException)
			ex = ex.InnerException;
			return ex;
		}
	}
}
