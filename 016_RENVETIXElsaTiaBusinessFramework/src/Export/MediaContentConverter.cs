using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;

/// <summary>
/// Class that converts document content into content
/// suitable for export in QDPX transfers
/// </summary>
public class MediaContentConverter
{
    /// <summary>
    /// project session
    /// </summary>
    public ProjectSession ProjectSession { get; }

    /// <summary>
    /// project bundle to store media contents in
    /// </summary>
    public ProjectBundle ProjectBundle { get; }

    /// <summary>
    /// content provider
    /// </summary>
    public ContentProvider ContentProvider => ProjectBundle.ContentProvider;

    /// <summary>
    /// logger
    /// </summary>
    public Logger Logger { get; }

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="projectBundle"></param>
    /// <param name="logger"></param>
    /// <param name="projectSession"></param>
    public MediaContentConverter(ProjectBundle projectBundle, Logger logger, ProjectSession projectSession)
    {
        ProjectBundle = projectBundle;
        Logger = logger;
        ProjectSession = projectSession;
    }

    /// <summary>
    /// Gets the text of the specified medium that is compatible with the codeunit offsets
    /// </summary>
    /// <param name="medium"></param>
    /// <returns></returns>
    public string GetPlainText(Medium medium) => GetPlainText(medium, this.ProjectSession);

    /// <summary>
    /// Gets the text of the specified medium that is compatible with the codeunit offsets
    /// </summary>
    /// <param name="medium"></param>
    /// <returns></returns>
    public static string GetPlainText(Medium medium, ProjectSession projectSession)
    {
        // Returns null for a missing medium, a medium that is not text, or one without content;
        // callers take null as "nothing to export".
        if (medium == null || medium.MediaType != MediaContentType.Text || !medium.HasContent) return null;

        var document = projectSession.GetTextDocument(medium);
        // The text is normalized so that quotation offsets counted in code units still point at
        // the same characters in the exported file.
        return document?.GetCodeUnitCompatibleNormalizedText();
    }

    /// <summary>
    /// add the plain text content of a text document, with a docx version attached
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsFor(QDPXTextSource source)
    {
        var medium = source?.Medium;
        if (medium == null || medium.MediaType != MediaContentType.Text) return;

        // A null entry is passed on to RegisterContent as it is when the text could not be read or
        // stored.
        var contentEntry = AddCombinedContentEntryForTextMedium(medium, out var plainTextContent);
        source.RegisterContent(contentEntry, new QuotationToPlainTextSelectionConverter(ProjectSession, source), plainTextContent);
    }

    /// <summary>
    /// add the plain text content of a transcript, with a docx version attached
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsFor(QDPXTranscriptSource source)
    {
        var medium = source?.Medium;
        if (medium == null || medium.MediaType != MediaContentType.Text) return;

        var contentEntry = AddCombinedContentEntryForTextMedium(medium, out var plainTextContent);
        source.RegisterContent(contentEntry, new QuotationToTranscriptSelectionConverter(ProjectSession, source), plainTextContent);
    }

    internal ContentEntry AddCombinedContentEntryForTextMedium(Medium medium, out string plainTextContent)
    {
        plainTextContent = this.GetPlainText(medium);

        // Nothing is stored when there is no plain text, so no docx is made either.
        if (plainTextContent == null) return null;

        //create a guid to be used for it all
        var guid = Guid.NewGuid();

        var textFileName = CreateContentFileName(guid, "txt");
        var contentEntry = this.ContentProvider.AddTextContentUtf8Encoded(textFileName, plainTextContent);

        // The docx is only attached when the text entry was stored, since it hangs off that entry.
        if (contentEntry == null) return null;


        var docxPath = GetDocxFile(medium);
        // A failed docx export only drops the attachment; the text entry is still returned.
        if (!string.IsNullOrEmpty(docxPath))
        {
            var fileName = CreateContentFileName(guid, "docx");
            ContentProvider.AddAttachmentFileAs(contentEntry, docxPath, fileName);
        }

        return contentEntry;
    }

    internal QDPXNote GetNote(Memo memo)
    {
        // The cast assumes every memo is a Source; a memo that is not one throws
        // InvalidCastException.
        var contentEntry = AddCombinedContentEntryForTextMedium(((Source)memo).Medium, out var plainTextContent);

        // A memo with no text content gives no note, and callers must handle the null.
        if (contentEntry == null) return null;

        var note = new QDPXNote(memo, contentEntry);

        note.TextSource.RegisterContent(contentEntry, new QuotationToPlainTextSelectionConverter(ProjectSession, note.TextSource), plainTextContent);

        return note;
    }

    private string GetDocxFile(Medium medium)
    {
        //create a temp path for export of this text
        var tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("D"));

        //export this text to a docx file
        var exported = ExportDocumentHelper.ExportTextMediumToDocxFile(ProjectSession, medium, tempPath);

        // Null tells the caller that no docx should be attached.
        if (!exported) return null;

        return tempPath;
    }

    /// <summary>
    /// add the content of a PDF document
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsFor(QDPXPDFSource source)
    {
        var medium = source?.Medium;
        if (medium == null || medium.MediaType != MediaContentType.Pdf) return;

        var fileExtension = medium.FileExtension;
        // A PDF with no stored extension is still written with a ".pdf" name.
        if (string.IsNullOrEmpty(fileExtension)) fileExtension = "pdf";

        var fileName = CreateContentFileName(fileExtension);

        this.AddMediaContentInternal(source, medium, fileName, new QuotationToPDFSelectionConverter(ProjectSession, source));
    }

    /// <summary>
    /// Add the content for the PDF representation source (txt for now)
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsForRepresentation(QDPXPDFSource source)
    {
        var representationSource = source.Representation;
        var selectionConverter = new QuotationToPDFTextSelectionConverter(ProjectSession, source);

        // The representation is always written as UTF-8 text, whatever the format of the PDF.
        var fileExtension = "txt"; //we always export as text for now

        var fileName = CreateContentFileName(fileExtension);

        //now add the plaintext
        var contentEntry = this.ContentProvider.AddTextContentUtf8Encoded(fileName, selectionConverter.PlainText);
        // Unlike the other sources, the entry is registered without a null check, so a failed
        // store is passed on as null.
        representationSource.RegisterContent(contentEntry, selectionConverter);
    }

    /// <summary>
    /// add the content of a picture document, converted to png where needed
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsFor(QDPXPictureSource source)
    {
        var medium = source?.Medium;
        if (medium == null || medium.MediaType != MediaContentType.Picture) return;

        var selectionConverter = new QuotationToPictureSelectionConverter(ProjectSession, source);

        var fileExtension = medium.FileExtension;
        // Formats the bundle supports are copied unchanged; every other format is decoded and
        // written again as PNG.
        if (ProjectBundle.Specification.IsSupportedGraphicFileExtension(fileExtension))
        {
            //content is already fine, export it as is
            var fileName = CreateContentFileName(fileExtension);
            AddMediaContentInternal(source, medium, fileName, selectionConverter);
            return;
        }

        //conversion to png needed
        var convertedContentFileInfo = ConvertToPngFile(medium);
        // A picture that cannot be converted is left without content; the source is not
        // registered.
        if (convertedContentFileInfo == null || !convertedContentFileInfo.Exists) return;

        var contentEntry = ContentProvider.AddFileContent(convertedContentFileInfo);
        if (contentEntry == null) return;

        source.RegisterContent(contentEntry, selectionConverter);
    }

    private FileInfo ConvertToPngFile(Medium graphicMedium)
    {
        var queryParameters = new MediaContentExtractionQueryFormatsService.Parameters(graphicMedium);
        // Blocks on the async result, so this runs synchronously on the calling thread.
        var queryFormats = MediaContentExtractionQueryFormatsService.Execute(ProjectSession, queryParameters).Result;
        // The first format offered is the one used; an empty list means the graphic cannot be
        // extracted.
        var extractionFormat = queryFormats.FirstOrDefault();

        if (extractionFormat == null)
        {
            this.Logger.RegisterUnableToConvertGraphic(graphicMedium);
            return null;
        }

        //extaction parameters
        var parameters = new MediaContentExtractionService.Parameters(extractionFormat);

        var extractionResult = MediaContentExtractionService.Execute(ProjectSession, parameters).Result;


        if (extractionResult == null || extractionResult.Bitmap == null)
        {
            this.Logger.RegisterUnableToConvertGraphic(graphicMedium, extractionFormat);
            return null;
        }

        // ChangeExtension accepts the leading dot, so ".png" and "png" give the same name.
        var file = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), CreateContentFileName(".png")));
        var encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
        encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(extractionResult.Bitmap));
        using (var stream = file.OpenWrite())
        {
            encoder.Save(stream);
        }
        // Refresh makes Exists and Length describe the file just written rather than the state
        // before it.
        file.Refresh();

        return file;
    }

    /// <summary>
    /// add the content of an audio document
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsFor(QDPXAudioSource source)
    {
        var medium = source?.Medium;
        if (medium == null || medium.MediaType != MediaContentType.Audio) return;

        var fileExtension = medium.FileExtension;

        // An empty extension gives a name with no extension, unlike PDF, which falls back to
        // "pdf".
        var fileName = CreateContentFileName(fileExtension);

        this.AddMediaContentInternal(source, medium, fileName, new QuotationToAudioSelectionConverter(ProjectSession, source));
    }

    /// <summary>
    /// add the content of a video document
    /// </summary>
    /// <param name="source"></param>
    internal void AddContentsFor(QDPXVideoSource source)
    {
        var medium = source?.Medium;
        if (medium == null || medium.MediaType != MediaContentType.Video) return;

        var fileExtension = medium.FileExtension;

        var fileName = CreateContentFileName(fileExtension);

        this.AddMediaContentInternal(source, medium, fileName, new QuotationToVideoSelectionConverter(ProjectSession, source));
    }

    private void AddMediaContentInternal(QDPXSource source, Medium medium, string filename,
        QuotationToSelectionConverter selectionConverter)
    {
        //check if we prefer external reference
        var externalReference = ProjectBundle.Specification.PreferExternalLocation(medium);
        var contentAccessor = GetContentReadAccessor(medium);

        var contentEntry = this.ContentProvider.AddContent(filename, contentAccessor, externalReference);
        source.RegisterContent(contentEntry, selectionConverter);
    }

    private string CreateContentFileName(string fileExtension) => CreateContentFileName(Guid.NewGuid(), fileExtension);

    private string CreateContentFileName(Guid guid, string fileExtension)
    {

        // ChangeExtension with null removes the extension, so an empty extension gives a bare
        // upper-case guid with no trailing dot.
        if (string.IsNullOrEmpty(fileExtension)) fileExtension = null;

        // For example, guid 1b4e28ba-2fa1-11d2-883f-0016d3cca427 with "txt" gives
        // "1B4E28BA-2FA1-11D2-883F-0016D3CCA427.txt".
        return System.IO.Path.ChangeExtension(guid.ToString("D").ToUpper(), fileExtension);
    }

    #region utilities

    private MediaAccessor GetMediaAccessor(Medium medium) => new MediaAccessor(ProjectSession, medium);
    private IContentReadAccess GetContentReadAccessor(Medium medium) => GetMediaAccessor(medium).GetMainAccess();
    #endregion
}
