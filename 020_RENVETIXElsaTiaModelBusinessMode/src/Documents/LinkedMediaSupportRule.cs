using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// Tells how documents are imported with respect to linking: either their content is copied into
/// the library (linking disabled), or multimedia content (audio, video) stays where it is and is
/// linked, optionally after being copied to a folder for linked documents.
/// </summary>
public class LinkedMediaSupportRule : BusinessRule
{
    /// <summary>
    /// The media types whose content can be linked instead of being copied into the library.
    /// </summary>
    private static readonly MediaContentType[] LinkableTypes = { MediaContentType.Audio, MediaContentType.Video };

    private string _LinkedDocumentsFolder;

    private LinkedMediaSupportRule(bool linkingDisabled, bool migrateToLinkedDocumentsFolder, string linkedDocumentsFolder)
    {
        LinkingDisabled = linkingDisabled;
        MigrateToLinkedDocumentsFolder = migrateToLinkedDocumentsFolder;
        _LinkedDocumentsFolder = linkedDocumentsFolder;
    }

    /// <summary>
    /// All content is copied into the library; nothing is linked.
    /// </summary>
    public static LinkedMediaSupportRule DefaultForNotLinked() => new LinkedMediaSupportRule(true, false, null);

    /// <summary>
    /// Multimedia content is linked where it is.
    /// </summary>
    public static LinkedMediaSupportRule DefaultForLinked() => new LinkedMediaSupportRule(false, false, null);

    /// <summary>
    /// Multimedia content is copied to <paramref name="linkedDocumentsFolder"/> and linked from
    /// there. The folder may be null and chosen later.
    /// </summary>
    public static LinkedMediaSupportRule DefaultForMigrateToLinkedDocumentsFolder(string linkedDocumentsFolder) =>
        new LinkedMediaSupportRule(false, true, linkedDocumentsFolder);

    /// <summary>
    /// True when no content is linked.
    /// </summary>
    public bool LinkingDisabled { get; }

    /// <summary>
    /// True when linked content is first copied to <see cref="LinkedDocumentsFolder"/>.
    /// </summary>
    public bool MigrateToLinkedDocumentsFolder { get; }

    /// <summary>
    /// The folder for linked documents. Setting it drops the result of an earlier
    /// <see cref="ValidateLinkedDocumentsFolder"/>.
    /// </summary>
    public string LinkedDocumentsFolder
    {
        get => _LinkedDocumentsFolder;
        set
        {
            _LinkedDocumentsFolder = value;
            HasValidLinkedDocumentsFolder = false;
        }
    }

    /// <summary>
    /// The media types that are linked under this rule; none when linking is disabled.
    /// </summary>
    public MediaContentType[] SupportedLinkingTypes => LinkingDisabled ? Array.Empty<MediaContentType>() : LinkableTypes.ToArray();

    public bool SupportedForLinking(MediaContentType mediaContentType) => !LinkingDisabled && LinkableTypes.Contains(mediaContentType);

    /// <summary>
    /// True when <see cref="LinkedDocumentsFolder"/> names an existing directory.
    /// </summary>
    public bool LinkedDocumentsFolderExists => !string.IsNullOrEmpty(LinkedDocumentsFolder) && Directory.Exists(LinkedDocumentsFolder);

    /// <summary>
    /// Result of the last <see cref="ValidateLinkedDocumentsFolder"/>.
    /// </summary>
    public bool HasValidLinkedDocumentsFolder { get; private set; }

    /// <summary>
    /// Checks that <see cref="LinkedDocumentsFolder"/> is an absolute path that is not a file, so
    /// that the folder exists or can be created, and stores it in its full form. The folder itself
    /// is created only when the documents are migrated.
    /// </summary>
    public void ValidateLinkedDocumentsFolder()
    {
        var folder = _LinkedDocumentsFolder;
        var valid = false;
        if (!string.IsNullOrWhiteSpace(folder) && Path.IsPathRooted(folder))
        {
            try
            {
                folder = Path.GetFullPath(folder);
                valid = !File.Exists(folder);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is System.Security.SecurityException)
            {
                valid = false;
            }
        }

        if (valid)
            _LinkedDocumentsFolder = folder;
        HasValidLinkedDocumentsFolder = valid;
    }
}
