/*
 * Wraps an out-of-process COM RTF-to-HTML converter whose members are all reached through
 * late-bound dynamic calls. The constructor gets the server from its class factory, launching the
 * executable from the application's base directory on the first of three listed failure codes and
 * retrying until a 30-second deadline. The status methods decode the integer array the server
 * reports, and GetVersion extracts a version from its version text.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using Microsoft.CSharp.RuntimeBinder;
using NLog;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Rtf2Html
{
	public class Rtf2AHtmlServer : IRtf2AHtmlServer
	{
		readonly Logger Log = LogManager.GetCurrentClassLogger();

		public static Version ExpectedConverterVersion = new Version("1.1.5926.29063".NlsNeutral());

		/// <summary>
		/// Null when creation failed; every member call then throws a runtime binder exception,
		/// since dynamic calls resolve at run time.
		/// </summary>
		private dynamic Converter;
		public Rtf2AHtmlServer(Guid classId)
		{
			Converter = CreateRtf2AHtmlComServer(classId);
		}
		public string TargetPath
		{
			get => Converter.TargetPath;
			set => Converter.TargetPath = value;
		}
		public void UseVersion3Control()
		{
			Converter.UseVersion3Control();
		}

		public bool IsConverting => Converter.IsConverting;
		public void BeginConvertFile(string fileName) => Converter.BeginConvertFile(fileName);

		public int[] Status => Converter.Status;
		public string ErrorMessage => Converter.ErrorMessage;

		public void AbortConvertFile() => Converter.AbortConvertFile();

		public string MainFile => Converter.MainFile;

		public void CleanUp()
		{ 
			try
			{
				Converter.CleanUp();
			}
			catch (COMException ex)
			{
				Log.Warn($"Failed to cleanup rtf COM converter\r\n{ex.Message}");
			}
		}

		public string VersionInfo => Converter.VersionInfo;

		public ConversionState GetConversionState()
		{
			var status = Status;
			// Element 1 holds the state; a shorter array gives Undefined instead of an index
			// error, so {0, 2} yields (ConversionState)2.
			if (status.Length < 2)
				return ConversionState.Undefined;

			return (ConversionState)status[1];
		}

		public ConversionError GetConversionError()
		{
			var status = Status;
			if (status.Length < 3)
				return ConversionError.None;

			return (ConversionError)status[2];
		}

		public Version GetVersion()
		{
			var reader = new StringReader(VersionInfo);
			var line = reader.ReadLine();
			while (line != null)
			{
				if (line.StartsWith("name=".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
				{
					var search = "Version=".NlsNeutral();
					var idx = line.IndexOf(search, StringComparison.OrdinalIgnoreCase);
					if (idx >= 0)
					{
						idx += search.Length;
						var end = line.IndexOf(',', idx);
						if (end < 0)
							end = line.Length;
						var cnt = end - idx;
						return new Version(line.Substring(idx, cnt));
					}
				}
				line = reader.ReadLine();
			}
			return null;
		}

		public static object CreateRtf2AHtmlComServer(Guid clsid)
		{
			// still starting retry at most half a minute
			var firstTrial = true;
			var endTime = DateTime.Now.AddSeconds(30);
			var iid = typeof(IClassFactory).GUID;
			nint ppv = 0;
			do
			{
				IClassFactory cf = null;
				// Asks only for a local-server class factory, in a separate process; a failed
				// HRESULT discards any returned pointer.
				var hr = NativeMethods.CoGetClassObject(ref clsid, (uint)CLSCTX.CLSCTX_LOCAL_SERVER, IntPtr.Zero, ref iid, out cf);
				if (hr.Failed)
					cf = null;
				if (cf != null)
				{
					// now lock class factory
					hr = cf.LockServer(true);
					// create instance
					hr = cf.CreateInstance(IntPtr.Zero, typeof(IDispatch).GUID, out ppv);
					// Once a factory is obtained there is no retry: a failed creation returns null
					// at once.
					if (hr.Succeeded && ppv != IntPtr.Zero)
						return Marshal.GetObjectForIUnknown(ppv);
					else
						return null;
				}
				else
				{
					var i = (uint)hr.Value;
					// if server not yet started, start it
					if (i == 0x80040154u || i == 0x800706BAu || i == 0x80080008u)
					{
						if (firstTrial)
						{
							if (!StartRtf2AHtmlServer())
								return null;
							firstTrial = false;
						}
						else
						{
							// A nested dispatcher frame, ended by the timer's first tick, keeps
							// the calling thread's messages flowing during the wait instead of
							// blocking it.
							var frame = new DispatcherFrame();
							var timer = new DispatcherTimer();
							timer.Interval = TimeSpan.FromMilliseconds(10);
							timer.Tick += (sender, e) => { timer.Stop(); frame.Continue = false; };
							timer.IsEnabled = true;
							Dispatcher.PushFrame(frame);
						}
					}
				}
			} while (DateTime.Now <= endTime);

			return null;
		}

		static bool StartRtf2AHtmlServer()
		{
			var path = GetComServerExePath();
			// just a precaution, if server failed to start and we call it again
			if (string.IsNullOrWhiteSpace(path))
				return false;

			// True only means the launch was requested; the retry loop finds out whether the
			// server answers.
			StartExternalApplication.OpenApplication(path, " -Embedding -v8".NlsNeutral());
			return true;
		}

		static string GetComServerExePath()
		{
			// start with the same path as our dll
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RENVETIX.Rtf2AHtmlComServer.exe".NlsNeutral());
		}
	}
}
