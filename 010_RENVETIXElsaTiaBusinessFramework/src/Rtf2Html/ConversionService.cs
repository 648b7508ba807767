using System;
using System.IO;
using NLog;
using AHtmlGenerator = RENVETIX.Rtf2AHtmlGenerator.Rtf2AHtmlGenerator;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Rtf2Html
{
	/// <summary>
	/// Converts an RTF (or plain text) file into an AHTML document. The result is written as
	/// main.html into the target folder, together with the paragraph "lookup" file and any images.
	/// </summary>
	public class ConversionService : IDisposable
	{
		readonly Logger Log = LogManager.GetCurrentClassLogger();

		private readonly string TargetPath;
		private readonly bool UseVersion3Control;
		private AHtmlGenerator Generator;

		/// <summary>
		/// Creates a service that writes its results into <paramref name="targetPath"/>.
		/// </summary>
		/// <param name="targetPath">The folder that receives main.html and the lookup file.</param>
		/// <param name="useVersion3Control">Whether the RTF is read with the RichEdit 3.0 control.</param>
		public ConversionService(string targetPath, bool useVersion3Control)
		{
			TargetPath = targetPath;
			UseVersion3Control = useVersion3Control;
		}

		/// <summary>
		/// The message of the last failed conversion; empty when it succeeded.
		/// </summary>
		public string ErrorMessage { get; private set; } = string.Empty;

		/// <summary>
		/// Converts <paramref name="sourceFile"/> and returns the path of the AHTML main file, or an
		/// empty string when the conversion failed (see <see cref="ErrorMessage"/>).
		/// </summary>
		public string Convert(string sourceFile)
		{
			ErrorMessage = string.Empty;
			ReleaseGenerator();
			try
			{
				Generator = new AHtmlGenerator(new FileInfo(sourceFile), UseVersion3Control);
				Generator.TargetDirectoryName = TargetPath;
				var mainFile = Generator.GenerateAHtml();
				if (mainFile == null)
				{
					ErrorMessage = Generator.ErrorMessage ?? string.Empty;
					return string.Empty;
				}
				return mainFile.FullName;
			}
			catch (Exception ex)
			{
				Log.Error(ex, $"Failed to convert rtf file {sourceFile}");
				ErrorMessage = ex.Message;
				return string.Empty;
			}
		}

		private void ReleaseGenerator()
		{
			// The target folder was given by the caller, so the generator does not delete it.
			Generator?.ReleaseResources();
			Generator = null;
		}

		/// <summary>
		/// Releases the document held by the last conversion; the written files are kept.
		/// </summary>
		public void Dispose()
		{
			ReleaseGenerator();
		}
	}
}
