/*
 * Wraps WPF clipboard calls so that a clipboard-busy COM error is retried rather than thrown. Each
 * public method hands its clipboard call to one of three retry helpers: one for calls with a
 * parameter, one for calls without, and one for calls with a result. Each helper tries up to ten
 * times and rethrows any other COM error.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.Common
{
	/**
	 * <summary>Clipboard wrapper for WPF applications that suppresses intermittent errors from clipboard access.</summary>
	 */
	public static class SecureClipboard
	{
		// ReSharper disable once InconsistentNaming
		const uint CLIPBRD_E_CANT_OPEN = 0x800401D0;

		[SecurityCritical]
		public static void Clear() => SecureExecute(Clipboard.Clear);

		[SecurityCritical]
		public static IDataObject GetDataObject() => SecureExecute(Clipboard.GetDataObject);

		public static void SetDataObject(object data) => SecureExecute(Clipboard.SetDataObject, data);

		public static void SetText(string text) => SecureExecute(Clipboard.SetText, text);

		public static void SetImage(BitmapSource bitmap) => SecureExecute(Clipboard.SetImage, bitmap);

		private static void SecureExecute<T>(Action<T> action, T parameter)
		{
			if(action == null)
				return;

			// Attempts run back to back with no delay; if all ten hit the busy error, the method
			// returns without the action having taken effect.
			const int attempts = 10;
			for(int i = 0; i < attempts; ++i)
				try
				{
					action.Invoke(parameter);
					break;
				}
				catch(COMException x)
				{
					if(x.ErrorCode != unchecked((int)CLIPBRD_E_CANT_OPEN))
						throw;
				}
		}

		private static void SecureExecute(Action action)
		{
			if(action == null)
				return;

			const int attempts = 10;
			for(int i = 0; i < attempts; ++i)
				try
				{
					action.Invoke();
					break;
				}
				catch(COMException x)
				{
					if(x.ErrorCode != unchecked((int)CLIPBRD_E_CANT_OPEN))
						throw;
				}
		}

		private static TU SecureExecute<TU>(Func<TU> function)
		{
			// Stays default when every attempt fails, so GetDataObject then returns null.
			TU retval = default(TU);
			if(function == null)
				return retval;

			const int attempts = 10;
			for(int i = 0; i < attempts; ++i)
				try
				{
					retval = function.Invoke();
					break;
				}
				catch(COMException x)
				{
					if(x.ErrorCode != unchecked((int)CLIPBRD_E_CANT_OPEN))
						throw;
				}

			return retval;
		}
	}
}
