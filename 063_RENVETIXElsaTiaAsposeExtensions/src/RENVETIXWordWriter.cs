/*
 * Converts an HTML file into a report in PDF, HTML, ODT, DOCX or DOC with Aspose.Words. ExportWord
 * loads the HTML and gives the first section 20 mm margins and Letter or A4 paper, chosen by the
 * current region. It then saves the document in the requested format. Progress goes to the
 * callback as a maximum of 2: one step after loading and one after saving, followed by URL and
 * Status(0). Failures are reported as Exception codes, or are logged when no callback is set.
 */
using System;
using System.IO;
using System.Globalization;
using Aspose.Words;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Settings;

using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions;

public class RENVETIXWordWriter : RENVETIXWriter
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    public RENVETIXWordWriter(IConverterCallback callback) : base(callback)
    {
    }

    /// <summary>
    /// REPORTDOC has no case of its own and takes the default branch, which saves as DOC.
    /// </summary>
    public void ExportWord(string infile, string outfile, RENVETIXDocFormats type)
	{
		// the input is an HTML document
			
		if (CallbackReceiver != null)
		{
			CallbackReceiver.SetMaxProgress(2);
		}
			
		try
		{
			var docfile = File.OpenRead(infile);
			var loadOptions = new LoadOptions();
			// The format is set explicitly, so the input is parsed as HTML whatever its file
			// extension.
			loadOptions.LoadFormat = LoadFormat.Html;
			Document doc = null;

			try
			{
				doc = new Document(docfile, loadOptions);
			}
			catch (Exception e)
			{
				// A load failure is reported as XMLMALFORMED with the input path. Without a
				// callback it is logged with the exception message. Either way the export ends and
				// no output is written.
				var message = "Unable to read document:" + infile;

				if (CallbackReceiver != null)
				{
					CallbackReceiver?.Exception(Exceptions.XMLMALFORMED, message);
				}
				else
				{
					Log.Error(message);
					Log.Error(e.Message);
				}
					return;
			}
				
			if(CallbackReceiver != null)
				CallbackReceiver.Done(1);
				
			docfile.Close();

			// experimental: try to set a margin for the converted documents
			// just an estimate, as documents could have their own sections

			var section = doc.FirstSection;
			if (section != null)
			{
				var pageSetup = section.PageSetup;
				// 20 mm is 20 / 25.4 × 72 = 56.69 points. Only the first section changes; any
				// later sections keep their own setup.
				pageSetup.TopMargin = 56.6929134; // 20 mm in points
				pageSetup.BottomMargin = 56.6929134;
				pageSetup.LeftMargin = 56.6929134;
				pageSetup.RightMargin = 56.6929134;

				var region = RegionInfo.CurrentRegion;

				// The region is matched on the machine's English region name. For example, a
				// system set to Germany falls to the A4 branch.
				if (region.EnglishName == "United States" || region.EnglishName == "Canada" ||
				    region.EnglishName == "Mexico")
				{
					// US paper formats
					pageSetup.PaperSize = PaperSize.Letter; // 8,5 x 11 inch / 21,59 x 27,94 cm
				}
				else
				{
					// the rest of the world uses some variant of A4 format
					pageSetup.PaperSize = PaperSize.A4; // 210 x 297 mm
				}
			}

			// The handlers run from most specific to least: OutOfMemoryException, then IOException
			// (FINALIZEERROR with its message), then any other exception as XMLMALFORMED. Each
			// returns before the success callbacks.
			try
			{
				switch (type)
				{
					case RENVETIXDocFormats.REPORTPDF:
					{
						// convert it to PDF
						var pdfOptions = new PdfSaveOptions();
						pdfOptions.MemoryOptimization = true;
						doc.Save(outfile, pdfOptions);
						break;
					}
					case RENVETIXDocFormats.REPORTHTML:
					{
						// convert it to HTML
						var htmlOptions = new HtmlSaveOptions();
						htmlOptions.MemoryOptimization = true;
						doc.Save(outfile, htmlOptions);
						break;
					}
					case RENVETIXDocFormats.REPORTOPENOFFICE:
						doc.Save(outfile, SaveFormat.Odt);
						break;
					case RENVETIXDocFormats.REPORTDOCX:
					{
						var options =
							new OoxmlSaveOptions(Aspose.Words.SaveFormat.Docx);
						options.MemoryOptimization = true;
						options.TempFolder = Path.GetTempPath();
						// Stores reading view in the file, so Word opens it that way. The PDF,
						// HTML and ODT branches don't set it.
						doc.ViewOptions.ViewType = ViewType.Reading;
						doc.Save(outfile, options);
						break;
					}
					default:
					{
						// Word Report
						var docOption =
							new DocSaveOptions(Aspose.Words.SaveFormat.Doc);
						docOption.MemoryOptimization = true;
						docOption.TempFolder = Path.GetTempPath();
						doc.ViewOptions.ViewType = ViewType.Reading; // switch to faster display mode while opening in Word
						doc.Save(outfile, docOption);
						break;
					}
				}
			}
			catch (OutOfMemoryException e)
			{
				var message = "out of memory error:" + outfile;

				if (CallbackReceiver != null)
				{
					// OUTOFMEMORY is sent without the path; the message text is only used for
					// logging.
					CallbackReceiver.Exception(Exceptions.OUTOFMEMORY);
				}
				else
				{
					Log.Fatal(message);
					Log.Fatal(e.Message);
				}

				return;
			}
			catch (IOException e)
			{
				if (CallbackReceiver != null)
				{
					CallbackReceiver.Exception(Exceptions.FINALIZEERROR, e.Message);
				}
				else
				{
					Log.Fatal(e.Message);
				}

				return;
			}
			catch (Exception e)
			{
				var message = "Unable to save document:" + outfile;

				if (CallbackReceiver != null)
				{
					CallbackReceiver.Exception(Exceptions.XMLMALFORMED, message);
				}
				else
				{
					Log.Fatal(message);
					Log.Fatal(e.Message);
				}

				return;
			}
			
			// if we make it here, everything's hunky dory

			if (CallbackReceiver != null)
			{
				// This second step, added to the earlier Done(1), reaches the maximum of 2 set at
				// the start.
				CallbackReceiver.Done(1);
				CallbackReceiver.URL(outfile);
				CallbackReceiver.Status(0);
			}
		}
		catch (Exception e)
		{
			// Reached for errors outside the load and save handlers, such as File.OpenRead failing
			// on a missing infile. The callback learns of these only through Status(1).
			Log.Error("exceptionInfo: couldn't open xml file:");
			Log.Error("exception message " + e.Message);
			CallbackReceiver?.Status(1);
		}
	}
}
