using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Markup;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class ResolveEndnoteStep: PipelineTransformStep<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
        {
            // The input is expected to be an EndnoteLocationWorkItem. Its temporary library and
            // configuration are shared by every item produced for its records.
            EndnoteLocationWorkItem endnoteworkItem = item as EndnoteLocationWorkItem;
            var library = endnoteworkItem.TempLibrary;
            // GetRecords returns an empty list for an unsupported extension or a read failure, so
            // such an export yields no items at all.
            var records = GetRecords(endnoteworkItem.Configuration.Filename);
            foreach (var record in records)
            {
                if (record.CanBeImported)
                {
                    if (HasImportableReference(record.Urls))
                    {
                        // success is combined with |= so that every link is still tried after one
                        // resolves. A record with two existing PDF files therefore yields two work
                        // items.
                        var success = false;

                        // first try pdf, since this type is prefered
                        foreach (var pdf in record.Urls.PdfURLs)
                        {
                            success |= ResolveURLs(pdf, record, endnoteworkItem.Configuration, outputItems, library);
                        }

                        // then try image
                        foreach (var image in record.Urls.ImageURLs)
                        {
                            success |= ResolveURLs(image, record, endnoteworkItem.Configuration, outputItems, library);
                        }

                        // then try text
                        foreach (var text in record.Urls.TextURLs)
                        {
                            success |= ResolveURLs(text, record, endnoteworkItem.Configuration, outputItems, library);
                        }

                        // lastly try related
                        foreach (var related in record.Urls.RelatedURLs)
                        {
                            var url = related.URL;
                            if (!String.IsNullOrEmpty(url))
                            {
                                // as this is regularly a local file we import before trying to work with a web url
                                if (url.StartsWith("file://".NlsNeutral(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Uri fileUri;
                                    url = Uri.TryCreate(url, UriKind.Absolute, out fileUri) ? fileUri.LocalPath : String.Empty;
                                    if (File.Exists(url))
                                    {
                                        outputItems.Add(new EndnoteDocumentWorkItem(endnoteworkItem.Configuration, record, library, url));
                                        success = true;
                                    }
                                }
                                else if (url.StartsWith("http://".NlsNeutral(), StringComparison.CurrentCultureIgnoreCase) ||
                                         url.StartsWith("https://".NlsNeutral(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    if (!String.IsNullOrEmpty(url) && Uri.IsWellFormedUriString(url, UriKind.Absolute))
                                    {
                                            // .Result blocks until the download finishes.
                                            // DownloadWebURL returns an empty string on any
                                            // failure, which File.Exists rejects, and the file
                                            // must also pass the signature check in
                                            // IsValidImportData.
                                            var path = DownloadWebURL(url, EnsureTempFolder(pipelineInstance)).Result;
                                            if (File.Exists(path) && IsValidImportData(path))
                                            {
                                                outputItems.Add(new EndnoteDocumentWorkItem(endnoteworkItem.Configuration, record, library, path));
                                                success = true;
                                            }
                                    }
                                }
                            }
                        }

                        // Web links are only a fallback and are skipped whenever a PDF, image,
                        // text or related link already produced an item.
                        if (!success)
                        {
                            // then try web urls
                            foreach (var web in record.Urls.WebURLs)
                            {
                                var url = web.URL;
                                if (!String.IsNullOrEmpty(url) && Uri.IsWellFormedUriString(url, UriKind.Absolute))
                                {
                                        // Every well-formed web link is downloaded and can add its
                                        // own item; the loop does not stop after the first
                                        // success.
                                        var path = DownloadWebURL(url, EnsureTempFolder(pipelineInstance)).Result;
                                        if (File.Exists(path) && IsValidImportData(path))
                                        {
                                            outputItems.Add(new EndnoteDocumentWorkItem(endnoteworkItem.Configuration, record, library, path));
                                            success = true;
                                        }
                                }
                            }
                        }

                        // last chance: create abstract as importable file
                        if (!success)
                        {
                            // The abstract is used only when none of the links produced an item.
                            CreateAbstractDocument(library, record, endnoteworkItem, outputItems, String.Empty);
                        }
                    }
                    else
                    {
                        // endnote record does not issue any reference, import abstract as file
                        CreateAbstractDocument(library, record, endnoteworkItem, outputItems, String.Empty);
                    }
                }
                else
                {
                    // we do not get data from this record,
                    // set it to error state for user feedback
                    outputItems.Add(CreateFailedWorkItem(endnoteworkItem, 
                                                         record, 
                                                         library,
                                                         UiStrings.ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor.UiString(),
                                                         String.Empty));
                }
            }
        }
    

    /// <summary>
    /// Fallback for a record without a usable linked file. With ImportAbstractAsDocument on, the
    /// abstract is written to a text file in the temporary library and the resulting item is
    /// flagged ImportedFromAbstract; if no file could be written, an error item is added instead.
    /// With the option off, an item without a file is added, or an error item when urlPath is set.
    /// A non-empty urlPath only becomes the error item's file name, and both callers in this class
    /// pass an empty string.
    /// </summary>
    private void CreateAbstractDocument(TemporaryContentLibrary library, EndnoteRecordDescription record, EndnoteLocationWorkItem inputItem, List<SingleDocumentWorkItem> outputItems, string urlPath)
        {
            if (inputItem.Configuration.ImportAbstractAsDocument)
            {
                var path = CreateTextUrl(record, library.ContentBaseLocation);
                if (string.IsNullOrEmpty(path))
                {
                    // Both branches add the same error and differ only in the file name given to
                    // the item.
                    if (string.IsNullOrEmpty(urlPath))
                    {
                        outputItems.Add(CreateFailedWorkItem(inputItem,
                                                             record,
                                                             library,
                                                             UiStrings.ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor.UiString(),
                                                             String.Empty));
                    }
                    else
                    {
                        outputItems.Add(CreateFailedWorkItem(inputItem,
                                                             record,
                                                             library,
                                                             UiStrings.ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor.UiString(),
                                                             urlPath));
                    }
                }
                else
                {
                    EndnoteDocumentWorkItem workItem = new EndnoteDocumentWorkItem(inputItem.Configuration, record, library, path);
                    workItem.ImportedFromAbstract = true;
                    outputItems.Add(workItem);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(urlPath))
                {
                    // show as error
                    outputItems.Add(new EndnoteDocumentWorkItem(inputItem.Configuration, record, library));
                }
                else
                {
                    // show as error
                    outputItems.Add(CreateFailedWorkItem(inputItem,
                                                         record,
                                                         library,
                                                         UiStrings.ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor.UiString(),
                                                         urlPath));
                }
            }
        }

        /// <summary>
        /// Resolves one linked URL with BibTeXParser.ResolveUrlPath, passing the export file's
        /// folder and, when that file exists, the record's database path. An item is added and true
        /// returned only when the resolved path exists on disk. Any exception thrown during
        /// resolution counts as no match.
        /// </summary>
        private bool ResolveURLs(UrlDescription url, EndnoteRecordDescription record, EndnoteImportConfiguration config, List<SingleDocumentWorkItem> outputItems, TemporaryContentLibrary library)
        {
            var success = false;
            // For an export at D:\exports\lib.xml the export path is D:\exports.
            var exportPath = System.IO.Directory.GetParent(config.Filename).FullName;
            string databasePath = string.Empty;

            // A database path that is missing or points to no existing file is passed on as an
            // empty string.
            if (record.Database != null && !string.IsNullOrEmpty(record.Database.Path) && File.Exists(record.Database.Path))
            {
                databasePath = record.Database.Path;
            }

            string path = String.Empty;
            try
            {
                path = RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager.BibTeXParser.ResolveUrlPath(url.URL, exportPath, databasePath);
            }
            catch (Exception)
            {
            }

            if (!String.IsNullOrEmpty(path) && File.Exists(path))
            {
                outputItems.Add(new EndnoteDocumentWorkItem(config, record, library, path));
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Creates a textual representation of the abstract and writes this into a temporary textfile, if present.
        /// The title of the reference is written as the first line, if present.
        /// </summary>
        private string CreateTextUrl(EndnoteRecordDescription endnoteRecordDescription, string tempLibraryPath)
        {
            // Returns an empty string when the record has no abstract or the file cannot be
            // written, which CreateAbstractDocument treats as failure.
            if (endnoteRecordDescription.HasAbstract())
            {
                var lines = new List<string>();
                if (endnoteRecordDescription.Titles != null && endnoteRecordDescription.Titles.Title != null)
                {
                    lines.Add(endnoteRecordDescription.Titles.Title.PlainTextContent);
                    lines.Add(string.Empty);
                }
                // The file holds the title and a blank line when a title exists, then the
                // localized abstract heading, a blank line and the abstract text.
                lines.Add((string)UiStrings.ResolveEndnoteStep__Abstract.UiString());
                lines.Add(string.Empty);

                // StringReader splits on \r\n, \n or \r, so mixed line endings are rewritten with
                // the single terminator that File.WriteAllLines uses.
                using (StringReader reader = new StringReader(endnoteRecordDescription.Abstract.PlainTextContent))
                {
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        lines.Add(line);
                        line = reader.ReadLine();
                    }
                }

                var path = string.Empty;

                try
                {
                    // Format N gives 32 hex digits without hyphens, which gives each abstract file
                    // its own name in the library folder.
                    var name = Guid.NewGuid().ToString("N") + ".txt".NlsNeutral();
                    path = Path.Combine(tempLibraryPath, name);

                    File.WriteAllLines(path, lines, Encoding.UTF8);
                }
                catch (Exception)
                {
                    // A failed write returns an empty path, not the name that was tried.
                    path = string.Empty;
                }

                return path;
            }
            return String.Empty;
        }

        /// <summary>
        /// Builds an error item: the given error is attached, the media content type is set to
        /// NotSet, and the preferred name is the record title. The localized unknown-document text
        /// is used instead when the title is missing or empty. filename may be empty.
        /// </summary>
        private EndnoteDocumentWorkItem CreateFailedWorkItem(EndnoteLocationWorkItem inputItem, 
                                                             EndnoteRecordDescription record,
                                                             TemporaryContentLibrary library,
                                                             UiString error,
                                                             string filename)
        {
            EndnoteDocumentWorkItem workItem = new EndnoteDocumentWorkItem(inputItem.Configuration, record, library, filename);
            workItem.AddError(error);
            workItem.MediaContentType = MediaContentType.NotSet;
            UiString preferredName = UiString.Empty;
            var titles = record.Titles;
            if (titles == null || titles.Title == null || string.IsNullOrEmpty(titles.Title.PlainTextContent))
            {
                preferredName = UiStrings.Global__Unknown_Document.UiString();
            } else
            {
                preferredName = (UiString)titles.Title.PlainTextContent;
            }
            workItem.PreferredName = (string)preferredName;
            return workItem;
        }

        /// <summary>
        /// True when any of the five link lists has an entry. A null description means there is
        /// nothing to import.
        /// </summary>
        private bool HasImportableReference(UrlsDescriptions? description)
        {
            if (description == null)
            {
                return false;
            }
            return description.PdfURLs.Count > 0 || description.ImageURLs.Count > 0 || description.TextURLs.Count > 0 || description.RelatedURLs.Count > 0 || description.WebURLs.Count > 0;
        }

        /// <summary>
        /// Chooses the reader by extension without regard to case: refs.BIB gives .BIB, which is
        /// trimmed and lowered to bib. Any other extension yields an empty list.
        /// </summary>
        private List<EndnoteRecordDescription> GetRecords(string filename)
        {
            var records = new List<EndnoteRecordDescription>();
            try
            {
                var extension = Path.GetExtension(filename).Trim('.').ToLower();
                if (extension == "xml".NlsNeutral())
                {
                    EndnodeXMLReader reader = new EndnodeXMLReader(filename);
                    records = reader.ReadExport();


                }
                else if (extension == "bib".NlsNeutral())
                {
                    RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager.BibTeXParser parser = new RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager.BibTeXParser(filename);
                    parser.Process();
                    var xml = parser.ToXml();
                    // The BibTeX file is converted to XML and read from an in-memory UTF-8 stream
                    // by the same XML reader, so both formats produce the same record type.
                    EndnodeXMLReader reader = new EndnodeXMLReader(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
                    records = reader.ReadExport();
                }
            }
            catch (Exception)
            {
                // Any exception discards all records, including those already read.
                records = new List<EndnoteRecordDescription>();
            }
            return records;
        }

        /// <summary>
        /// The temporary folder is created on first use and stored on the pipeline parameters, so
        /// later downloads in the same pipeline share it. It is registered with the pipeline
        /// instance through RegisterDisposable.
        /// </summary>
        private string EnsureTempFolder(PipelineInstance<AddDocumentsParameters> pipelineInstance)
        {
            if (pipelineInstance.Parameters.TemporaryDocumentsDirectory == null)
            {
                var temporaryDocumentsDirectory = new TemporaryPDFFolder();
                pipelineInstance.Parameters.TemporaryDocumentsDirectory = temporaryDocumentsDirectory;
                pipelineInstance.RegisterDisposable(temporaryDocumentsDirectory);
            }
            return pipelineInstance.Parameters.TemporaryDocumentsDirectory.TempFolder;
        }

        private async Task<string> DownloadWebURL(string url, string tempDirectory)
        {
            try
            {
                if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    var uri = new Uri(url);
                    // The file name is taken from the URL path and stored in a folder of its own
                    // per download. A URL whose path ends in a slash gives an empty name.
                    var fileName = new FileInfo(uri.LocalPath);
                    var downloadDirectory = Path.Combine(tempDirectory, Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(downloadDirectory);
                    var tempPath = Path.Combine(downloadDirectory, fileName.Name);
                    await RENVETIX.ElsaTia.UI.Controls.Web.HttpHelper.DownloadFileAsync(url, tempPath);

                    if (HasExtension(tempPath))
                    {
                        return tempPath;
                    }
                    return CreateFileWithExtension(tempPath);
                }
                return String.Empty;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        private bool IsDatabasePathValid(EndnoteRecordDescription record)
        {
            if (record.Database == null || string.IsNullOrEmpty(record.Database.Path))
            {
                return false;
            }
            var directory = Path.GetDirectoryName(record.Database.Path);
            if (!Directory.Exists(directory))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts BMP, GIF, JPEG, PDF and the HTML and XHTML variants, plus any file whose media
        /// type is image, text, video or audio. A file whose signature is not recognized is
        /// rejected.
        /// </summary>
        private bool IsValidImportData(string path)
        {
            var checker = new FileSignatureChecker();
            var signature = checker.GetFileSignature(path);
            if (signature == null)
            {
                return false;
            }

            return (signature.FileType == FileType.BMP || 
                    signature.FileType == FileType.GIF ||
                    signature.FileType == FileType.JPEG ||
                    signature.FileType == FileType.PDF ||
                    signature.FileType == FileType.HtmlFile ||
                    signature.FileType == FileType.StrictXhtml ||
                    signature.FileType == FileType.TransitionalXhtml ||
                    signature.FileType == FileType.FrameXhtml || 
                    signature.MediaType == MediaFileType.Image ||
                    signature.MediaType == MediaFileType.Text ||
                    signature.MediaType == MediaFileType.Video ||
                    signature.MediaType == MediaFileType.Audio);
        }

        /// <summary>
        /// Returns true when Path.GetExtension finds a non-empty extension: x.pdf gives .pdf, while
        /// a name without a dot gives an empty string. An exception from GetExtension counts as no
        /// extension.
        /// </summary>
        private bool HasExtension(string path)
        {
            var directory = string.Empty;

            try
            {
                directory = Path.GetExtension(path);
            }
            catch (Exception)
            {
                directory = string.Empty;
            }
  
            return !string.IsNullOrEmpty(directory);
        }

        /// <summary>
        /// Appends an extension derived from the file's content and renames the file. HTML and
        /// XHTML get html, and other types get the first extension listed for their signature; if
        /// that is pdf, ...\report becomes ...\report.pdf. An unrecognized signature, an empty
        /// extension or a failed move returns the original path.
        /// </summary>
        private string CreateFileWithExtension(string path)
        {
            var checker = new FileSignatureChecker();
            var signature = checker.GetFileSignature(path);
            if (signature == null)
            {
                return path;
            }
            string type = string.Empty;

            // html and xhtml files get the .html extension
            if (signature.FileType == FileType.HtmlFile ||
                signature.FileType == FileType.StrictXhtml ||
                signature.FileType == FileType.TransitionalXhtml ||
                signature.FileType == FileType.FrameXhtml)
            {
                type = "html".NlsNeutral();
            }
            else 
            {
                type = signature.FileExtensions.FirstOrDefault();
            }

            if (!string.IsNullOrEmpty(type))
            {
                try
                {
                    var file = Path.GetFileName(path);
                    file = file + ".".NlsNeutral() + type;
                    file = Path.Combine(Path.GetDirectoryName(path), file);
                    // File.Move throws if the target already exists, and the catch then keeps the
                    // original path.
                    File.Move(path, file);
                    return file;
                }
                catch (Exception)
                {
                    
                }
            }
            else
            {
                return path;
            }

            return path;
        }
    }
}
