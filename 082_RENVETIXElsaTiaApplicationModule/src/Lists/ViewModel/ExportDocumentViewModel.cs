/*
 * Document row for export lists that carries a precomputed size text and an accessibility flag.
 * RetrieveDocumentInfo builds the (document, size, accessible) tuple that the constructor takes.
 * The constructor disables inaccessible rows. For transcripts it reports the linked multimedia
 * medium with usage Sibling; for other documents it reports their own medium with usage Ancestor.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class ExportDocumentViewModel : DocumentViewModel
{
    private Medium medium;

    public string ContentSize { get; private set; }
    public bool IsDocumentAccessible { get; private set; }
    public bool IsDocumentNotAccessible => !IsDocumentAccessible;

    public override Medium Medium => medium;
    public MediaUsageType MediaUsageType { get; set; }

    public ExportDocumentViewModel(Tuple<Document, string, bool> documentInfo)
        : base(documentInfo.Item1)
    {
        ContentSize = documentInfo.Item2;
        IsDocumentAccessible = documentInfo.Item3;
        IsEnabled = IsDocumentAccessible;

        if (Document.IsTranscript)
        {
            medium = Document.TranscriptExtension?.MultimediaMedium;
            MediaUsageType = MediaUsageType.Sibling;
        }
        else
        {
            medium = Document.Medium;
            MediaUsageType = MediaUsageType.Ancestor;
        }
    }

    public static Tuple<Document, string, bool> RetrieveDocumentInfo(Document document)
    {
        MediaContentHandle currentMediaHandle = null;

        if (document.IsTranscript)
        {
            currentMediaHandle = document.TranscriptExtension.MultimediaMedium?.CurrentContentHandle;
        }
        else
        {
            currentMediaHandle = document.Medium?.CurrentContentHandle;
        }

        // Without a content handle, the document gets an empty size and counts as inaccessible.
        if (currentMediaHandle == null)
        {
            return new Tuple<Document, string, bool>(document, string.Empty, false);
        }

        long bytes = currentMediaHandle.ContentsSize;
        string[] suffix = { "bytes".NlsNeutral(), "KB".NlsNeutral(), "MB".NlsNeutral(), "GB".NlsNeutral(), "TB".NlsNeutral() };
        // The unit index is the floor of log base 1024, and 0 bytes gives index 0 through
        // Math.Max. For example, 3,000,000 bytes gives i = 2, and 2.86 rounds to "3 MB".
        int i = (int)Math.Max(0, Math.Log(bytes, 1024));
        double r = Math.Round(bytes / Math.Pow(1024, i), 0);
        string size = $"{r} {suffix[i]}".NlsNeutral();

        bool isDocumentAccessible = true;
        // Only local content is checked on disk; other location types are taken as accessible.
        if (currentMediaHandle.LocationType == MediaContentLocationType.Local)
        {
            isDocumentAccessible = File.Exists(currentMediaHandle.ContentLocation);
        }

        return new Tuple<Document, string, bool>(document, size, isDocumentAccessible);
    }

    /// <summary>
    /// Static helper that returns the same location text as the base view model's MediaLocation.
    /// </summary>
    public static string Location(ExportDocumentViewModel viewModel)
    {
        return DocumentMediaLocationConverter.Location(viewModel.Document);
    }
}
