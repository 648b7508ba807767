using System;
using System.IO;
using System.Threading;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	/// <summary>
	/// This class represents a temporary file folder in which PDF files can be stored and loaded into a document.
	/// 
	/// The usage pattern is that this disposable object is created before a PDF library is used, and then gets
	/// disposed of. Most PDF libraries lock access to a file when it is opened, so edited PDF files cannot be
	/// saved back to their original location while the file is open.
	/// 
	/// Files are therefore copied into this temporary folder, processed there, and then written to the desired
	/// output location. The folder and its contents are deleted on disposal.
	/// </summary>
	public class TemporaryPDFFolder : IDisposable
	{
		public string TempFolder { get; private set; }

		public TemporaryPDFFolder()
		{
			// A random name keeps concurrent instances from sharing a folder.
			TempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

			// The random name can in principle already exist, so creation is skipped then.
			if (!Directory.Exists(TempFolder))
				Directory.CreateDirectory(TempFolder);
		}

		public void Dispose()
		{
			// We have this thread-waiting loop here because we cannot remove the temporary folder until the
			// files in it have been closed.

			int[] retryDelayMilliseconds = new int[] { 0, 5, 50, 500 };

			// Four attempts with growing delays, about 555 ms of sleep at most; if every attempt
			// fails the folder is left behind without an exception.
			for (int retries = 0; retries < 4; retries++)
			{
				try
				{
					Directory.Delete(TempFolder, true);
					break;
				}
				catch (Exception)
				{
					// Forcing finalizers can release file handles held by unreferenced objects
					// before the next try.
					GC.Collect();
					GC.WaitForPendingFinalizers();
					Thread.Sleep(retryDelayMilliseconds[Math.Min(retries, retryDelayMilliseconds.Length - 1)]);
				}
			}
		}
	}
}
