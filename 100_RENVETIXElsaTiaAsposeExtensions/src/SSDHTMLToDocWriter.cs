/*
 * Converts an HTML file into a DOCX file with Aspose.Words. The HTML is read and stripped of
 * -aw-import:ignore style declarations. It is then loaded from memory with the input file's folder
 * as the base for relative resources, inserted into a new document keeping source formatting, and
 * saved. A CallbackHandler receives resource-loading events and save warnings, and it is linked to
 * the callback when one exists.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words;
using Aspose.Words.Loading;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class SSDHTMLToDocWriter :RENVETIXWriter
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		public SSDHTMLToDocWriter(IConverterCallback callback): base(callback)
		{
		}

		public bool ConvertHTMLtoDocx(string htmlInFile, string docOutFile)
		{
			bool success = false;
			CallbackHandler resourceHandler = new CallbackHandler();

			if (CallbackReceiver != null)
			{
				resourceHandler.SetCallbackConverter(CallbackReceiver);
			}

			string html = File.ReadAllText(htmlInFile);

			// Matches the declaration with or without its trailing semicolon, in any letter case.
			var regex = new Regex("(-aw-import:ignore);?", RegexOptions.IgnoreCase);

			string output = regex.Replace(html, string.Empty);

			MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(output));

			HtmlLoadOptions loadOptions = new HtmlLoadOptions()
			{
				BaseUri = Path.GetDirectoryName(htmlInFile),
				ResourceLoadingCallback = resourceHandler,
				WebRequestTimeout = 5000
			};

			// Loading and inserting run outside the try, so their exceptions reach the caller
			// rather than producing a false return.
			Document opened = new Document(stream, loadOptions);
			DocumentBuilder builder = new DocumentBuilder();
			builder.InsertDocument(opened, ImportFormatMode.KeepSourceFormatting);

			Document doc = builder.Document;

			try
			{
				doc.WarningCallback = resourceHandler;
				doc.Save(docOutFile, SaveFormat.Docx);
				success = true;
			}
			catch (OutOfMemoryException ex)
			{
				string message = "out of memory error:" + docOutFile;
				if (CallbackReceiver != null)
				{
					CallbackReceiver.Exception(Exceptions.OUTOFMEMORY);
				}
				else
				{
					Log.Error(message);
					Log.Error(ex.Message);
				}

				return false;
			}
			catch (IOException ex)
			{
				if (CallbackReceiver != null)
				{
					CallbackReceiver.Exception(Exceptions.FINALIZEERROR, ex.Message);
				}
				else
				{
					Log.Error(ex.Message);
				}

				return false;
			}
			catch (Exception ex)
			{
				string message = ("Unable to save document:" + docOutFile) + (" " + ex.Message);
				if (CallbackReceiver != null)
				{
					CallbackReceiver.Exception(Exceptions.XMLMALFORMED, message);
				}
				else
				{
					Log.Error(message);
				}

				return false;
			}

			// Success reports Done(1), then the output path, then COMPLETED.
			if (CallbackReceiver != null)
			{
				CallbackReceiver.Done(1);
				CallbackReceiver.URL(docOutFile);
				CallbackReceiver.Status((int)ReturnCodes.COMPLETED);
			}

			return success;
		}
	}
}
