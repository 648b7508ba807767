using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia
{
	/// <summary>
	/// Helpers for the work with Media Foundation: running it on a thread of the multithreaded
	/// apartment, and telling the errors that only mean "this content can't be used" from faults.
	/// </summary>
	public static class Multimedia
	{
		private const int MF_E_INVALIDMEDIATYPE = unchecked((int)0xC00D36B4);
		private const int MF_E_UNSUPPORTED_BYTESTREAM_TYPE = unchecked((int)0xC00D36C4);
		private const int MF_E_ASF_PARSINGINCOMPLETE = unchecked((int)0xC00D3700);
		private const int MF_E_TOPO_CODEC_NOT_FOUND = unchecked((int)0xC00D5212);

		/// <summary>
		/// Runs the function on a thread of the multithreaded apartment, which Media Foundation's
		/// objects need, and returns its result. A caller that is not on a single-threaded apartment
		/// thread runs it itself; else a new thread runs it and the caller waits. An exception of
		/// the function is thrown to the caller.
		/// </summary>
		public static T ExecuteMtaThreaded<T>(Func<T> function) where T : class
		{
			if (function == null)
				throw new ArgumentNullException(nameof(function));
			if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
				return function();

			T result = null;
			Exception error = null;
			var thread = new Thread(() =>
			{
				try
				{
					result = function();
				}
				catch (Exception ex)
				{
					error = ex;
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.MTA);
			thread.Start();
			thread.Join();
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
			return result;
		}

		/// <summary>
		/// Runs the action on a thread of the multithreaded apartment, as <see cref="ExecuteMtaThreaded{T}"/> runs a function.
		/// </summary>
		public static void ExecuteMtaThreaded(Action action)
		{
			if (action == null)
				throw new ArgumentNullException(nameof(action));
			ExecuteMtaThreaded<object>(() =>
			{
				action();
				return null;
			});
		}

		/// <summary>
		/// Whether the exception is one of the Media Foundation errors that mean the content has a
		/// format that can't be read or decoded (not a fault): an unsupported byte stream type, an
		/// invalid media type, a missing codec, incomplete parsing. A sample reader's exception is
		/// judged by its inner exception.
		/// </summary>
		public static bool IsKnownNonCriticalMultimediaException(this Exception exception)
		{
			switch (exception)
			{
				case Preview.SampleReaderException readerException:
					return readerException.InnerException?.IsKnownNonCriticalMultimediaException() ?? false;
				case COMException comException:
					switch (comException.HResult)
					{
						case MF_E_INVALIDMEDIATYPE:
						case MF_E_UNSUPPORTED_BYTESTREAM_TYPE:
						case MF_E_ASF_PARSINGINCOMPLETE:
						case MF_E_TOPO_CODEC_NOT_FOUND:
							return true;
						default:
							return false;
					}
				default:
					return false;
			}
		}
	}
}
