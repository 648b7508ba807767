/*
 * Converts word-processing documents to HTML with Aspose.Words and reports the outcome to an
 * IConverterCallback held by the base class. Convert opens the file with the base class password,
 * strips hidden runs and counts the shapes HTML cannot carry. It then saves with fixed HTML
 * options and rewrites the output with a doctype and UTF-8. Finally, CreateFeedback turns the
 * counts into callback reports. Report text is built in a per-instance StringBuilder that Init
 * creates and CreateFeedback empties after each use.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Aspose.Words;
using Aspose.Words.Fonts;
using Aspose.Words.Saving;
using Aspose.Words.Drawing;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class HtmlConverter : RENVETIXConverter
    {

        /// <summary>
        /// Shared by every Convert call on one instance, so CreateFeedback clears it once it has
        /// sent its report.
        /// </summary>
        private StringBuilder exceptionMessage;

        #region private vars

        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

        #endregion

        /// <summary>
        /// Runs the base setup first, then gives the instance its own feedback buffer; both
        /// constructors call this.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            this.exceptionMessage = new StringBuilder();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RENVETIX.ATLASti.AsposeExtensions.HtmlConverter"/> class.
        /// </summary>
        public HtmlConverter() : base()
        {
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RENVETIX.ATLASti.AsposeExtensions.HtmlConverter"/> class.
        /// </summary>
        /// <param name="callback">The callback.</param>
        public HtmlConverter(IConverterCallback callback) : base(callback)
        {
            this.Init();
        }

        /// <summary>
        /// Converts a document to HTML in outfile, its images as files in outdir (the folder of
        /// outfile when empty), where ProcessResult renames them; tempdir, when given, holds the
        /// save's scratch data. Hidden text is dropped. Embedded PDFs and media, images without
        /// data and metafile images (which may render wrong) are counted and reported through
        /// CreateFeedback. Returns false when the document cannot be opened or saved; the reason
        /// goes to the callback.
        /// </summary>
        public bool Convert(string infile, string outfile, string tempdir, string outdir)
        {
            setDocumentName(infile);
            Document doc;
            try
            {
                // A missing or wrong password makes a protected file fail here with
                // IncorrectPasswordException, which ProcessOpenException maps to PROTECTED.
                var loadOptions = new Aspose.Words.Loading.LoadOptions { Password = Password };
                doc = new Document(infile, loadOptions);
            }
            catch (Exception e)
            {
                ProcessOpenException(e);
                return false;
            }

            // Runs before counting and saving, so shapes inside hidden runs are neither counted
            // nor exported.
            DeleteHiddenText(ref doc);

            uint missingPDFs = 0, missingMedia = 0, missingImages = 0, possibleWrongImages = 0;
            int imageAmount = 0;
            // The deep search (true) also reaches shapes nested in tables, headers, footers and
            // group shapes.
            foreach (Shape shape in doc.GetChildNodes(NodeType.Shape, true))
            {
                if (shape.OleFormat != null)
                {
                    // A null ProgId becomes empty, so the substring tests below simply fail
                    // instead of throwing.
                    string progId = shape.OleFormat.ProgId ?? string.Empty;
                    // Case-insensitive substring tests, checked in order: a ProgId containing both
                    // "pdf" and "video" counts as a PDF only.
                    if (progId.IndexOf("PDF", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        missingPDFs++;
                    }
                    else if (progId.IndexOf("Media", StringComparison.OrdinalIgnoreCase) >= 0
                        || progId.IndexOf("Video", StringComparison.OrdinalIgnoreCase) >= 0
                        || progId.IndexOf("Sound", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        missingMedia++;
                    }
                    // Every OLE object stops here, counted or not, so none of them reaches the
                    // image counts.
                    continue;
                }
                // Shapes that are not image shapes and hold no image data, such as plain drawings,
                // are skipped.
                if (shape.ShapeType != ShapeType.Image && !shape.HasImage)
                {
                    continue;
                }
                imageAmount++;
                // An image shape with no data counts as missing; one holding EMF or WMF data
                // counts as possibly rendered wrong.
                if (!shape.HasImage)
                {
                    missingImages++;
                }
                else if (shape.ImageData.ImageType == ImageType.Emf || shape.ImageData.ImageType == ImageType.Wmf)
                {
                    possibleWrongImages++;
                }
            }

            try
            {
                var saveOptions = CreateSaveOptions();
                // An empty outdir or tempdir leaves that option at the library default.
                if (!string.IsNullOrEmpty(outdir))
                {
                    saveOptions.ImagesFolder = outdir;
                }
                if (!string.IsNullOrEmpty(tempdir))
                {
                    saveOptions.TempFolder = tempdir;
                }
                doc.Save(outfile, saveOptions);
            }
            catch (Exception e)
            {
                Log.Error("cant save " + outfile + ": " + e.Message);
                // The full exception details also go to the log file when a log path is set, and
                // then the callback receives FINALIZEERROR with the message.
                Helper.WriteExceptionData(e, infile, outdir, Logpath);
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR, e.Message);
                }
                return false;
            }

            // Both steps run only after a successful save, and feedback comes last, so Done(1)
            // follows the rewritten file.
            CheckRaw(outfile);
            CreateFeedback(missingPDFs, missingMedia, missingImages, possibleWrongImages, imageAmount);
            return true;
        }

        /// <summary>
        /// Reads the saved HTML with the system default encoding and applies Unicode normalization
        /// (form C) if the text is not already normalized. It then puts a doctype line in front and
        /// writes the file back as UTF-8. Each call adds another doctype line, so it must run once
        /// per saved file.
        /// </summary>
        private void CheckRaw(string outfile)
        {
            var istringfile = File.ReadAllText(outfile, Encoding.Default);
            string resultstring;
            if (!istringfile.IsNormalized())
            {
                resultstring = "<!DOCTYPE html>\n" + istringfile.Normalize();
            }
            else
            {
                resultstring = "<!DOCTYPE html>\n" + istringfile;
            }
            File.WriteAllText(outfile, resultstring, Encoding.UTF8);
        }

        /// <summary>
        /// Redraws stored image data onto a white 24-bit bitmap tagged at 96 dpi. It logs the error
        /// and returns null when the data cannot be read.
        /// </summary>
        private Bitmap ConvertImage(ImageData sourceImage)
        {
            try
            {
                var inputemf = new Bitmap(sourceImage.ToStream());
                // Pixel size scales by the stored resolution over 96: 500 pixels wide at 192 dpi
                // gives 500 × 192 / 96 = 1000, and the int cast drops any fraction.
                var importantimage = new Bitmap(
                    (int)(inputemf.Width * sourceImage.ImageSize.HorizontalResolution / 96),
                    (int)(inputemf.Height * sourceImage.ImageSize.VerticalResolution / 96),
                    PixelFormat.Format24bppRgb);
                importantimage.SetResolution(96, 96);
                using (var g = Graphics.FromImage(importantimage))
                {
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.Clear(Color.White);
                    var destRect = new Rectangle(0, 0, importantimage.Width, importantimage.Height);
                    ImageAttributes wrapMode = new ImageAttributes();
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    g.DrawImage(inputemf, destRect);
                    return importantimage;
                }
            }
            catch(Exception e)
            {
                Log.Error("cant convert " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends Done(1), then either ALLIMAGES alone or a single SOMEIMAGES message. With 2 PDFs,
        /// 1 missing image and 4 metafiles, the message is "Couldn't convert 2 PDFs + 1 images
        /// possibly wrong rendered images:4". Without a callback, nothing is sent.
        /// </summary>
        private void CreateFeedback(uint missingPDFs, uint missingMedia, uint missingImages, uint possibleWrongImages, int imageAmount)
        {
            if (CallbackReceiver != null)
            {
                CallbackReceiver.Done(1);
                // When no counted image has data, the summary is skipped; the buffer is still
                // empty here, so returning before the clear leaves nothing behind.
                if ((imageAmount > 0) && (missingImages >= imageAmount))
                {
                    CallbackReceiver.Exception(Exceptions.ALLIMAGES);
                    return;
                }
                if (missingPDFs > 0)
                {
                    exceptionMessage.Append(missingPDFs);
                    exceptionMessage.Append(" PDFs");
                }
                if (missingMedia > 0)
                {
                    if (exceptionMessage.Length > 0)
                    {
                        exceptionMessage.Append(" + ");
                    }
                    exceptionMessage.Append(missingMedia);
                    exceptionMessage.Append(" media elements");
                }
                if (missingImages > 0)
                {
                    if (exceptionMessage.Length > 0)
                    {
                        exceptionMessage.Append(" + ");
                    }
                    exceptionMessage.Append(missingImages);
                    exceptionMessage.Append(" images");
                }
                if (exceptionMessage.Length > 0)
                {
                    // The prefix is added only when something failed to convert; metafile counts
                    // alone give a message starting " possibly wrong rendered images:".
                    exceptionMessage.Insert(0, "Couldn't convert ");
                }
                if (possibleWrongImages > 0)
                {
                    exceptionMessage.Append(" possibly wrong rendered images:");
                    exceptionMessage.Append(possibleWrongImages);
                }
                if (exceptionMessage.Length > 0)
                {
                    CallbackReceiver.Exception(Exceptions.SOMEIMAGES, exceptionMessage.ToString());
                }
                // Keeps this call's text out of the next conversion's report.
                exceptionMessage.Clear();
            }
        }

        /// <summary>
        /// Lays out a new empty document so the library performs its layout setup, including font
        /// loading, before any real conversion; the document is then dropped.
        /// </summary>
        public void Buildfontcache()
        {
            var dummydoc = new Document();
            dummydoc.UpdatePageLayout();
        }

        /// <summary>
        /// Images become separate files instead of Base64, form fields become plain text, output is
        /// compact UTF-8, DrawingML shapes use their fallback rendering, and headers and footers
        /// follow FirstPageHeaderFooterPerSection.
        /// </summary>
        private HtmlSaveOptions CreateSaveOptions()
        {
            var saveoptions = new HtmlSaveOptions
            {
                UseAntiAliasing = true,
                UseHighQualityRendering = true,
                ScaleImageToShapeSize = true,
                PrettyFormat = false,
                DmlRenderingMode = Aspose.Words.Saving.DmlRenderingMode.Fallback,
                Encoding = Encoding.UTF8,
                MemoryOptimization = true,
                ExportXhtmlTransitional = false,
                ExportTextInputFormFieldAsText = true,
                ExportDropDownFormFieldAsText = true,
                ExportImagesAsBase64 = false,
                ExportHeadersFootersMode = ExportHeadersFootersMode.FirstPageHeaderFooterPerSection
            };
            return saveoptions;
        }

        /// <summary>
        /// PNG rendering at 96 dpi, with metafiles drawn as bitmaps, EMF+ content falling back
        /// where needed, and DrawingML shapes in fallback form.
        /// </summary>
        private ImageSaveOptions CreateImageSaveOptions()
        {
            var imageSaveOptions = new ImageSaveOptions(SaveFormat.Png)
            {
                DmlRenderingMode = Aspose.Words.Saving.DmlRenderingMode.Fallback,
                Resolution = 96,
                UseGdiEmfRenderer = false
            };
            imageSaveOptions.MetafileRenderingOptions.UseEmfEmbeddedToWmf = true;
            imageSaveOptions.MetafileRenderingOptions.RenderingMode = Aspose.Words.Saving.MetafileRenderingMode.Bitmap;
            imageSaveOptions.MetafileRenderingOptions.EmfPlusDualRenderingMode = Aspose.Words.Saving.EmfPlusDualRenderingMode.EmfPlusWithFallback;
            return imageSaveOptions;
        }

        /// <summary>
        /// Unhides each paragraph mark so paragraph breaks survive, then removes every run, nested
        /// anywhere in the paragraph, whose font is hidden.
        /// </summary>
        private void DeleteHiddenText(ref Document doc)
        {
            var paragraphs = doc.GetChildNodes(NodeType.Paragraph, true);
            foreach (Paragraph paragraph in paragraphs)
            {
                paragraph.ParagraphBreakFont.Hidden = false;
                var runs = paragraph.GetChildNodes(NodeType.Run, true);
                foreach (Run run in runs)
                {
                    if (run.Font.Hidden)
                    {
                        run.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Maps open failures to callback codes by exact exception type and, for unsupported
        /// formats, by exact message text. Subclasses of these types fall to the generic CANTPARSE
        /// branch. Without a callback, the failure is only logged.
        /// </summary>
        private void ProcessOpenException(Exception exception)
        {
            Log.Error(" Exception occured: "+exception.GetType()+" saying:"+exception.Message);
            if (exception.GetType() == typeof(UnsupportedFileFormatException))
            {
                if (CallbackReceiver != null)
                {
                    // Messages are compared verbatim, so any other wording of the library message
                    // yields CANTPARSE.
                    if (exception.Message == "Unknown file format.")
                    {
                        CallbackReceiver.Exception(Exceptions.UNKNOWNFORMAT);
                    }
                    else if (exception.Message == "This document is in the pre-Word97 format and it is not currently supported.")
                    {
                        CallbackReceiver.Exception(Exceptions.PRE97);
                    }
                    else
                    {
                        CallbackReceiver.Exception(Exceptions.CANTPARSE);
                    }
                    return;
                }
            }
            else if (exception.GetType() == typeof(IncorrectPasswordException))
            {
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.PROTECTED);
                }
            }
            else
            {
                Log.Error("Exception occured: " + exception.GetType() + " saying:" + exception.Message);
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.CANTPARSE);
                }
            }
        }
    }
}
