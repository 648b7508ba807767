/*
 * Converts an HTML file with Aspose.Words into DOC, DOCX, ODT, HTML or PDF, taking page size and
 * margins from the default printer when one is available. ExportWord loads the input, applies the
 * page setup to the first section, then saves in the format chosen by type. Progress is two steps
 * through the optional callback, one after loading and one after saving, followed by the output
 * path and a completed status. Failures end the method early and are reported through the callback
 * when one is set, otherwise logged.
 */
using NLog;
using System;
using System.IO;
using System.IO.Compression;
using System.Globalization;
using System.Drawing.Printing;

namespace RENVETIX.ElsaTia.AsposeExtensions {
    /// <summary>
    /// This class used to create word documents using the Aspose Word
    /// library.
    /// </summary>
    public class RENVETIXWordWriter : RENVETIXWriter
    {

        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();


        public RENVETIXWordWriter(IConverterCallback callback) : base(callback)
        {
            
        }



        /// <summary>
        /// infile is always read as HTML, since the load format is fixed. Any type not matched
        /// below, including DOC, RTF and TXT, is saved as .doc.
        /// </summary>
        public void ExportWord(string infile, string outfile, RENVETIXDocFormats type)
        {
            if (CallbackReceiver != null)
                CallbackReceiver.SetMaxProgress(2);

            try
            {
                Stream docStream = File.OpenRead(infile);
                Aspose.Words.Loading.LoadOptions loadoptions = new Aspose.Words.Loading.LoadOptions();
                loadoptions.LoadFormat = Aspose.Words.LoadFormat.Html;
                Aspose.Words.Document doc = null;
                try
                {
                    doc = new Aspose.Words.Document(docStream, loadoptions);
                }
                catch(Exception e)
                {
                    // Any load failure is reported as XMLMALFORMED with the input path.
                    string message = "Unable to read document:" + infile;
                    if(CallbackReceiver != null)
                        CallbackReceiver.Exception(Exceptions.XMLMALFORMED,message);
                    else
                    {
                        Log.Error(message);
                        Log.Error(e.Message);
                    }
                    return;
                }
                if (CallbackReceiver != null)
                    CallbackReceiver.Done(1);
                
                // The document has been fully read, so the input stream can be closed before page
                // setup and saving.
                docStream.Close();
                // Only the first section gets this page setup. Later sections keep what the HTML
                // load gave them.
                Aspose.Words.Section sec = doc.FirstSection;
                if (sec != null)
                {                    
                    Aspose.Words.PageSetup ps = sec.PageSetup;
                    // 56.6929134 points is 2 cm (20 / 25.4 × 72). These margins and A4 are the
                    // fallback if the printer lookup below fails.
                    ps.TopMargin = 56.6929134;
                    ps.BottomMargin = 56.6929134;
                    ps.LeftMargin = 56.6929134;
                    ps.RightMargin = 56.6929134;
                    ps.PaperSize = Aspose.Words.PaperSize.A4;


                    // A new PrintDocument's PrinterSettings describe the default printer, so the
                    // output takes that printer's paper and margins.
                    using (PrintDocument pd = new PrintDocument())
                    {
                        PageSettings pageSettings = new PageSettings(pd.PrinterSettings);
                        try
                        {
                            // Known paper names map to Aspose sizes. Any other name becomes a
                            // custom size.
                            switch (pageSettings.PaperSize.PaperName)
                            {
                                case "A3":
                                    ps.PaperSize = Aspose.Words.PaperSize.A3;
                                    break;
                                case "A4":
                                    ps.PaperSize = Aspose.Words.PaperSize.A4;
                                    break;
                                case "A5":
                                    ps.PaperSize = Aspose.Words.PaperSize.A5;
                                    break;
                                case "B4":
                                    ps.PaperSize = Aspose.Words.PaperSize.B4;
                                    break;
                                case "B5":
                                    ps.PaperSize = Aspose.Words.PaperSize.B5;
                                    break;
                                case "Executive":
                                    ps.PaperSize = Aspose.Words.PaperSize.Executive;
                                    break;
                                case "Legal":
                                    ps.PaperSize = Aspose.Words.PaperSize.Legal;
                                    break;
                                case "Letter":
                                    ps.PaperSize = Aspose.Words.PaperSize.Letter;
                                    break;
                                default:
                                    ps.PaperSize = Aspose.Words.PaperSize.Custom;
                                    // System.Drawing gives sizes in hundredths of an inch, while
                                    // Aspose.Words expects points: a width of 850 (8.5 in) becomes
                                    // 8.5 × 72 = 612 points.
                                    ps.PageWidth = (((double)pageSettings.PaperSize.Width) / 100) * 72;
                                    ps.PageHeight = (((double)pageSettings.PaperSize.Height) / 100) * 72;
                                    break;
                            }
                            // Margins use the same conversion, so a printer margin of 100 gives 72
                            // points (1 in), replacing the 2 cm default.
                            ps.TopMargin = (((double)pageSettings.Margins.Top) / 100) * 72;
                            ps.BottomMargin = (((double)pageSettings.Margins.Bottom) / 100) * 72;
                            ps.LeftMargin = (((double)pageSettings.Margins.Left) / 100) * 72;
                            ps.RightMargin = (((double)pageSettings.Margins.Right) / 100) * 72;
                        }
                        catch(System.Drawing.Printing.InvalidPrinterException ex)
                        {
                            // Without a usable printer, paper size depends on the current region:
                            // Letter for the United States, Canada and Mexico, A4 elsewhere. The 2
                            // cm margins remain.
                            RegionInfo ri = RegionInfo.CurrentRegion;
                            if (ri.EnglishName == "United States" || ri.EnglishName == "Canada" || ri.EnglishName == "Mexico")
                            {
                                ps.PaperSize = Aspose.Words.PaperSize.Letter;
                            }
                            else
                            {
                                ps.PaperSize = Aspose.Words.PaperSize.A4;
                            }

                            Log.Fatal(ex.Message);
                        }
                    }
                }

                try
                {
                    switch (type)
                    {
                        case RENVETIXDocFormats.REPORTPDF:
                            Aspose.Words.Saving.PdfSaveOptions saveOptions = new Aspose.Words.Saving.PdfSaveOptions();
                            // MemoryOptimization is set for the PDF, HTML, DOCX and DOC saves. The
                            // ODT save uses the plain save format.
                            saveOptions.MemoryOptimization = true;
                            doc.Save(outfile, saveOptions);
                            break;
                        case RENVETIXDocFormats.REPORTHTML:
                            Aspose.Words.Saving.HtmlSaveOptions hsaveOptions = new Aspose.Words.Saving.HtmlSaveOptions();
                            hsaveOptions.MemoryOptimization = true;
                            doc.Save(outfile, hsaveOptions);
                            break;
                        case RENVETIXDocFormats.REPORTOPENOFFICE:
                            doc.Save(outfile,Aspose.Words.SaveFormat.Odt);
                            break;
                        case RENVETIXDocFormats.REPORTDOCX:
                            // DOCX and DOC outputs also open in reading view and use the system
                            // temp folder during the optimized save.
                            Aspose.Words.Saving.OoxmlSaveOptions ootions = new Aspose.Words.Saving.OoxmlSaveOptions(Aspose.Words.SaveFormat.Docx);
                            ootions.MemoryOptimization = true;
                            ootions.TempFolder = Path.GetTempPath();
                            doc.ViewOptions.ViewType = Aspose.Words.Settings.ViewType.Reading;
                            doc.Save(outfile, ootions);
                            break;
                        default:
                            Aspose.Words.Saving.DocSaveOptions doptions = new Aspose.Words.Saving.DocSaveOptions(Aspose.Words.SaveFormat.Doc);
                            doptions.MemoryOptimization = true;
                            doptions.TempFolder = Path.GetTempPath();
                            doc.ViewOptions.ViewType = Aspose.Words.Settings.ViewType.Reading;
                            doc.Save(outfile, doptions);
                            break;
                    }
                }
                catch (OutOfMemoryException oom)
                {
                    // Reports OUTOFMEMORY without the message when a callback exists; otherwise
                    // the message and exception text are logged.
                    string message = "out of memory error:" + outfile;
                    if (CallbackReceiver != null)
                        CallbackReceiver.Exception(Exceptions.OUTOFMEMORY);
                    else
                    {
                        Log.Fatal(message);
                        Log.Fatal(oom.Message);
                    }
                    return;
                }
                catch (System.IO.IOException ioex)
                {
                    // IOException is caught before the general handler, so write failures report
                    // FINALIZEERROR with the system message while other save errors become
                    // XMLMALFORMED.
                    if (CallbackReceiver != null)
                        CallbackReceiver.Exception(Exceptions.FINALIZEERROR, ioex.Message);
                    else
                        Log.Fatal(ioex.Message);
                    return;
                }
                catch (Exception ex)
                {
                    string message = "Unable to save document:" + outfile;
                    if (CallbackReceiver != null)
                        CallbackReceiver.Exception(Exceptions.XMLMALFORMED, message);
                    else
                    {
                        Log.Fatal(message);
                        Log.Fatal(ex.Message);
                    }
                    return;
                }
                
                if (CallbackReceiver != null)
                {
                    // Reached only on success: the second progress step, the output path, then
                    // COMPLETED.
                    CallbackReceiver.Done(1);
                    CallbackReceiver.URL(outfile);
                    CallbackReceiver.Status((int)ReturnCodes.COMPLETED);
                }
            }
            catch(Exception e)
            {
                // Catches failures outside the inner handlers, such as an input file that can't be
                // opened, and reports status 1 instead of an exception code.
                Log.Error("exceptionInfo: couldn't open xml file:");
                Log.Error("exception message "+e.Message);
                if (CallbackReceiver != null)
                    CallbackReceiver.Status(1);
            }

        }
    }


}
