using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Schema;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Product;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

public class QDCExchangeProjectBundleSpecification : ProjectBundleSpecification
{
    public const string DefaultArchiveFileExtension = ".qdpx";
    public const string DefaultModelFileName = "project";
    public const string DefaultModelFileExtension = ".qde";
    public const string RelativeContentPrefix = "relative://";
    public const string InternalContentPrefix = "internal://";

    public static readonly string[] DefaultSupportedGraphicFileExtensions = [".png", ".jpg", ".jpeg"];

    /// <summary>
    /// Together with the implemented 1.0 this bounds imports to 0.12 through 1.0; Version compares
    /// numerically, so 0.12 lies above 0.2 and 0.9 is refused.
    /// </summary>
    public override Version LowestSupportedVersion => new Version (0, 12);

    public string PreferredDocumentsBaseEntryName => "sources";

    public QDCExchangeProjectBundleSpecification ()
       : base (DefaultModelFileName, DefaultModelFileExtension, DefaultArchiveFileExtension)
    {
        ImplementedVersion = new Version (1, 0);
        KnownModelFileExtensions = [DefaultModelFileExtension];
        SupportsRelationTypeComments = false;
        SupportsADocComments = false;
        SupportsUserComments = false;
    }

    /// <summary>
    /// A null file gives no provider; otherwise the provider covers both the archive and the media
    /// folder derived from the file's name.
    /// </summary>
    internal override ContentProvider GetContentProvider (FileInfo projectBundleFile, bool forCreate)
    {
        if (projectBundleFile == null)
        {
            return null;
        }

        var mediaFolderPath = DefaultExternalMediaContentFolderPath (projectBundleFile);
        return new ZipArchiveAndFolderBasedContentProvider (this, projectBundleFile.FullName, mediaFolderPath, forCreate);
    }

    /// <summary>
    /// Builds the sibling folder for external media, e.g. /work/Study.qdpx gives /work/Study Media.
    /// </summary>
    private string DefaultExternalMediaContentFolderPath (FileInfo projectBundleFile)
    {
        var mediaFolderName = string.Format ("{0} Media", Path.GetFileNameWithoutExtension (projectBundleFile.Name));
        return Path.Combine (projectBundleFile.DirectoryName, mediaFolderName);
    }

    /// <summary>
    /// True only for entries whose name ends with .qdpx in any letter case; null gives false.
    /// </summary>
    private bool IsArchiveEntry (FileBasedContentEntry contentEntry)
    {
        return contentEntry != null && contentEntry.Name.EndsWith (DefaultArchiveFileExtension, StringComparison.OrdinalIgnoreCase);
    }

    internal override bool IsMainContentRelatedEntry (ContentEntry contentEntry)
    {
        // A zip entry counts when its folder is sources, in any case; otherwise a file-based entry
        // counts unless it is a .qdpx archive.
        if (contentEntry is ZipBasedContentEntry && contentEntry.FolderName.Equals ("sources", StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return contentEntry is FileBasedContentEntry fileEntry && !IsArchiveEntry (fileEntry);
    }

    internal override bool MainContentRelatedEntryDescribesMainContent (ContentEntry contentEntry)
    {
        return true;
    }

    internal override string VerifyMainEntryAndGetDataSourceLocation (ContentEntry contentEntry)
    {
        if (contentEntry is ZipBasedContentEntry zipEntry)
        {
            return string.Format ("{0}{1}", InternalContentPrefix, zipEntry.Name);
        }

        if (contentEntry is FileBasedContentEntry fileEntry)
        {
            var relativePath = fileEntry.RelativeEntryPathWithSlashSeparator;
            if (!string.IsNullOrEmpty (relativePath))
            {
                if (relativePath.First () != '/')
                {
                    relativePath = "/" + relativePath;
                }
                return string.Format ("{0}{1}", RelativeContentPrefix, relativePath);
            }
        }

        return null;
    }

    /// <summary>
    /// The element name decides which attributes hold locations and whether the caller should
    /// descend into the children: Project, Sources and Notes only descend; text sources,
    /// transcripts and notes give richTextPath and plainTextPath; PDF and picture sources give
    /// path; audio and video sources give path and descend. Unknown names yield nothing, and empty
    /// attribute values are skipped.
    /// </summary>
    public override IEnumerable<string> GetReferencedDataSourceLocations (SSDXElement xmlElement, out bool takeALookAtChilds)
    {
        var locations = new List<string>();
        takeALookAtChilds = false;
        var attributeNames = Array.Empty<string>();

        switch (xmlElement.Name)
        {
            case "Project":
            case "Sources":
            case "Notes":
                takeALookAtChilds = true;
                break;
            case "TextSource":
            case "Transcript":
            case "Note":
                attributeNames = ["richTextPath", "plainTextPath"];
                break;
            case "PDFSource":
            case "PictureSource":
                attributeNames = ["path"];
                break;
            case "AudioSource":
            case "VideoSource":
                attributeNames = ["path"];
                takeALookAtChilds = true;
                break;
        }

        foreach (var attributeName in attributeNames)
        {
            var location = xmlElement.GetStringAttributeNamed (attributeName);
            if (!string.IsNullOrEmpty (location))
            {
                locations.Add (location);
            }
        }

        return locations;
    }

    public override bool DescribesInternalDataSource (string dataSourceLocation)
    {
        return !string.IsNullOrEmpty (dataSourceLocation) && dataSourceLocation.StartsWith (InternalContentPrefix);
    }

    internal override string GetInternalContentPathForLocation (string location)
    {
        return DescribesInternalDataSource (location)
            ? location.Substring (InternalContentPrefix.Length)
            : null;
    }

    public override bool DescribesExternalDataSource (string dataSourceLocation)
    {
        return !string.IsNullOrEmpty (dataSourceLocation) && dataSourceLocation.StartsWith (RelativeContentPrefix);
    }

    internal override string GetExternalContentPathForLocation (string location)
    {
        if (string.IsNullOrEmpty (location) || !location.StartsWith (RelativeContentPrefix))
        {
            return null;
        }

        var relativePath = location.Substring (RelativeContentPrefix.Length);
        if (string.IsNullOrEmpty (relativePath))
        {
            return null;
        }

        if (relativePath.First () == ZipArchiveBasedContentProvider.DefaultPathSeparator)
        {
            relativePath = relativePath.Substring (1);
        }

        return ZipBasedContentEntry.ConvertToCounterpartPath (relativePath);
    }

    internal override bool IsExternalContent (ContentEntry ceEntry)
    {
        return ceEntry is FileBasedContentEntry;
    }

    internal override bool IsSubContentRelatedEntryPath (ContentEntry contentEntry)
    {
        return false;
    }

    /// <summary>
    /// The first failed check sets integrity and returns the partly filled info: a root not named
    /// Project gives CorruptModel, an unreadable or out-of-range version gives IncompatibleVersion,
    /// and only when a schema lookup is passed, a missing schema gives UnknownSchemaVersion and a
    /// failed validation SchemaValidationFailed. On success integrity keeps the caller's value.
    /// </summary>
    internal override ProjectBundleInfo GetInfo (RENVETIXXmlReader xmlReader, ref BundleIntegrity integrity, Func<Version, XmlSchema> retrieveSchemaFunction = null)
    {
        var projectBundleInfo = new ProjectBundleInfo (this);

        var rootElement = xmlReader.RootElement;
        if (rootElement.Name != "Project")
        {
            integrity = BundleIntegrity.CorruptModel;
            return projectBundleInfo;
        }

        var origin = rootElement.GetStringAttributeNamed ("origin");
        projectBundleInfo.ProductInfo = RetrieveProjectProductInfoFromOrigin (origin);

        var namespaceSpec = rootElement.GetStringAttributeNamed ("xmlns");
        var schemaVersion = RetrieveProjectSchemaVersion (namespaceSpec);
        projectBundleInfo.Version = schemaVersion;

        if (!IsSupportedImportVersion (schemaVersion))
        {
            integrity = BundleIntegrity.IncompatibleVersion;
            return projectBundleInfo;
        }

        if (retrieveSchemaFunction != null)
        {
            var schema = retrieveSchemaFunction (schemaVersion);
            if (schema == null)
            {
                integrity = BundleIntegrity.UnknownSchemaVersion;
                return projectBundleInfo;
            }

            if (!xmlReader.ValidateSchema (schema))
            {
                integrity = BundleIntegrity.SchemaValidationFailed;
                return projectBundleInfo;
            }
        }

        projectBundleInfo.ProjectName = rootElement.GetStringAttributeNamed ("name");
        // No password information is read for this format.
        projectBundleInfo.PasswordInfo = null;

        return projectBundleInfo;
    }

    /// <summary>
    /// Takes the text after project:, skips to the first digit, dot or colon, keeps that run and
    /// turns colons into dots, e.g. ns:project:1:0 gives 1:0 and then 1.0. A missing namespace,
    /// marker or run gives null, and a lone 1 also gives null because ParseVersion needs two parts.
    /// </summary>
    private Version RetrieveProjectSchemaVersion (string namespaceSpec)
    {
        if (namespaceSpec == null)
        {
            return null;
        }

        var projectMarker = "project:";
        var markerIndex = namespaceSpec.IndexOf (projectMarker);
        if (markerIndex < 0)
        {
            return null;
        }

        Func<char, bool> charChecker = ch => char.IsDigit (ch) || ch == ':' || ch == '.';

        var versionString = new string (namespaceSpec.Substring (markerIndex + projectMarker.Length)
            .SkipWhile (ch => !charChecker (ch))
            .TakeWhile (ch => charChecker (ch))
            .ToArray ());

        if (string.IsNullOrEmpty (versionString))
        {
            return null;
        }

        if (versionString.Contains (':'))
        {
            versionString = versionString.Replace (':', '.');
        }

        return ParseVersion (versionString);
    }

    /// <summary>
    /// The version is the run of digits and dots after the first whitespace gap, e.g. Tool 3.2.1
    /// (build) gives 3.2.1, and 0.0 when no such run parses. If the origin contains the product
    /// marker checked below, the creator becomes a textual creator id, Mac when macOS appears and
    /// Windows otherwise; any other origin is kept whole.
    /// </summary>
    private ProductInfo RetrieveProjectProductInfoFromOrigin (string creatorOrigin)
    {
        if (creatorOrigin == null)
        {
            return null;
        }

        Func<char, bool> charChecker = ch => char.IsDigit (ch) || ch == '.';

        var creatorVersion = ParseVersion (new string (creatorOrigin
            .SkipWhile (ch => !char.IsWhiteSpace (ch))
            .SkipWhile (ch => char.IsWhiteSpace (ch))
            .TakeWhile (ch => charChecker (ch))
            .ToArray ()), true);

        string creator;
        if (creatorOrigin.Contains ("ATLAS.ti"))
        {
            creator = ProductInfo.TextualCreatorId (creatorOrigin.IndexOf ("macOS") >= 0 ? CreatorId.Mac : CreatorId.Windows);
        }
        else
        {
            creator = creatorOrigin;
        }

        return new ProductInfo (creator, creatorVersion);
    }

    /// <summary>
    /// Empty, so the bundle info's version and product flags keep their defaults for this format.
    /// </summary>
    internal override void UpdateVersionDependendProperties (ProjectBundleInfo info)
    {
    }

    internal override void UpdateProductInfoDependendProperties (ProjectBundleInfo info)
    {
    }

    internal override void ValidateChildsAndAttachments (ContentMapper contentMapper)
    {
    }

    public override bool IsSupportedGraphicFileExtension (string fileExtension)
    {
        // The base rejects null or empty; a missing leading dot is added, so PNG becomes .png and
        // is accepted while gif becomes .gif and is refused.
        if (!base.IsSupportedGraphicFileExtension (fileExtension))
        {
            return false;
        }

        if (fileExtension[0] != '.')
        {
            fileExtension = "." + fileExtension.ToLower ();
        }

        return DefaultSupportedGraphicFileExtensions.Any (ext => ext.Equals (fileExtension, StringComparison.OrdinalIgnoreCase));
    }

    internal override string GetArchiveLocationForFileName (string componentName)
    {
        // A null name is replaced by a new upper-case GUID; the result is sources followed by the
        // name, joined with the archive's default separator.
        componentName ??= Guid.NewGuid ().ToString ("D").ToUpper ();
        return ContentEntry.PathAppend
        (
            [PreferredDocumentsBaseEntryName, componentName],
            ZipArchiveBasedContentProvider.DefaultPathSeparator
        );
    }

    public override bool PreferExternalLocation (Medium medium)
    {
        // Audio and video media prefer the external folder; other media and null do not.
        return medium != null && (medium.MediaType == MediaContentType.Audio || medium.MediaType == MediaContentType.Video);
    }
}
