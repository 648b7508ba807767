/*
 * Describes the native bundle format: a zip archive whose model ends in .aprx or .hprx, with each
 * document under contents or documents in a folder named by its data source location and holding a
 * content entry, and sub-content under subContents. GetArchiveLocationForFileName builds these
 * three-part paths and VerifyMainEntryAndGetDataSourceLocation reads the middle part back. GetInfo
 * reads the storedHU root and its hermUnit child, and each version or product assigned to the info
 * re-derives its flags from the thresholds declared here.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Schema;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

public class RENVETIXProjectBundleSpecification : ProjectBundleSpecification
{
    public const string DefaultArchiveFileExtension = ".elsatia";
    public const string DefaultModelFileName = "project";
    public const string DefaultModelFileExtension = ".aprx";

    /// <summary>
    /// Also serves as the implemented version, so it caps importable versions; the lowest accepted
    /// is the base default 0.0.
    /// </summary>
    public static Version HighestDevelopmentVersion = new (26, 2, 100);
    public static Version FirstVersionWithContentTable = new (2, 0);
    public static Version FirstVersionWithPasswordHash = new (2, 0);
    public static Version FirstVersionWithMediaTypeOnContent = new (2, 1);
    public static Version FirstVersionWhereMultimediaContentMayBeExcluded = new (2, 3);
    public static Version FirstVersionWithHierarchicalCodesSupport = new (3, 0);
    public static Version FirstVersionWithUnifiedModelFormat = new (22, 2, 100);
    /// <summary>
    /// Thresholds are compared with &gt;=, and a version without a build number sorts below one
    /// with it, so 26.0 lacks folder support while 26.0.101 has it.
    /// </summary>
    public static Version FirstVersionWithFolderSupport = new (26, 0, 101);
    public static Version FirstVersionWithMediaEntryForMemos = new (26, 0, 102);

    public string[] DocumentsBaseEntryNames => ["contents", "documents"];
    /// <summary>
    /// contents is used for new paths; documents is still recognized.
    /// </summary>
    public string PreferredDocumentsBaseEntryName => DocumentsBaseEntryNames.First();

    public string MainContentEntryName => "content";

    public string SubContentsBaseEntryName => "subContents";

    public RENVETIXProjectBundleSpecification ()
       : base (DefaultModelFileName, DefaultModelFileExtension, DefaultArchiveFileExtension)
    {
        ImplementedVersion = HighestDevelopmentVersion;
        KnownModelFileExtensions = [DefaultModelFileExtension, ".hprx"];
    }

    internal override ContentProvider GetContentProvider (FileInfo file, bool forCreate)
    {
        return file == null ? null : new ZipArchiveBasedContentProvider (this, file.FullName, forCreate);
    }

    internal override bool IsMainContentRelatedEntry (ContentEntry contentEntry)
    {
        string entryPath = contentEntry.RelativeEntryPath;
        char pathSeparator = contentEntry.PathSeparator;

        // Requires one of the base names followed by the entry's own separator, ignoring case, so
        // documents/x/content matches while a bare contents does not.
        return DocumentsBaseEntryNames.Any (basPath => entryPath.StartsWith (basPath + pathSeparator, StringComparison.OrdinalIgnoreCase));
    }

    internal override bool MainContentRelatedEntryDescribesMainContent (ContentEntry contentEntry)
    {
        // Only the name's prefix is checked.
        return contentEntry.Name.StartsWith (MainContentEntryName);
    }

    internal override string VerifyMainEntryAndGetDataSourceLocation (ContentEntry contentEntry)
    {
        // Accepts only paths that split into exactly three parts and returns the middle one, e.g.
        // contents/ABC/content gives ABC; other shapes give null.
        var splitPath = contentEntry.SplitPath(contentEntry.RelativeEntryPath);
        if (splitPath == null)
        {
            return null;
        }
        return splitPath.Length != 3 
            ? null 
            : splitPath[1];
    }

    public override IEnumerable<string> GetReferencedDataSourceLocations (SSDXElement xmlElement, out bool takeALookAtChilds)
    {
        // Model elements of this format name no data sources, and children need not be visited.
        takeALookAtChilds = false;
        return Enumerable.Empty<string>();
    }
    internal override string GetInternalContentPathForLocation (string location)
    {
        // Locations are already archive paths and pass through unchanged.
        return location;
    }

    internal override bool IsSubContentRelatedEntryPath(ContentEntry contentEntry)
    {
        var relativeEntryPath = contentEntry.RelativeEntryPath;
        var pathSeparator = contentEntry.PathSeparator;
        return relativeEntryPath.StartsWith(SubContentsBaseEntryName + pathSeparator, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// A failure sets integrity and returns the partly filled info: a root other than storedHU, a
    /// missing hermUnit child or project id, or a missing pass hash when the version requires one
    /// gives CorruptModel, and an unsupported version gives IncompatibleVersion.
    /// </summary>
    internal override ProjectBundleInfo GetInfo (RENVETIXXmlReader xmlReader, ref BundleIntegrity integrity, Func<Version, XmlSchema> retrieveSchemaFunction = null)
    {
        var projectBundleInfo = new ProjectBundleInfo (this);

        var rootElement = xmlReader.RootElement;
        if (rootElement.Name != "storedHU")
        {
            integrity = BundleIntegrity.CorruptModel;
            return projectBundleInfo;
        }
        // Setting Version here derives ExpectsPasswordHash and the other flags that the pass check
        // below relies on; a missing or unreadable version becomes 0.0, which turns every version
        // flag off.
        projectBundleInfo.Version = ParseVersion (rootElement.GetStringAttributeNamed ("version"), true);
        string creator = rootElement.GetStringAttributeNamed ("creator");
        var creatorVersion = ParseVersion (rootElement.GetStringAttributeNamed ("creatorVersion"), true);

        // Assigning ProductInfo derives the product flags; the same ProductInfo later picks the
        // password origin.
        projectBundleInfo.ProductInfo = new Model.Product.ProductInfo (creator, creatorVersion);

        if (!IsSupportedImportVersion (projectBundleInfo.Version))
        {
            integrity = BundleIntegrity.IncompatibleVersion;
            return projectBundleInfo;
        }

        var hasLinkedMedia = rootElement.GetBoolAttributeNamed ("hasLinkedMedia");
        // An absent attribute counts as false.
        projectBundleInfo.ContainsLinkedMedia = hasLinkedMedia.HasValue && hasLinkedMedia.Value;

        var hasAHtml1Content = rootElement.GetBoolAttributeNamed ("hasAHtml1Content");
        projectBundleInfo.ContainsAHtml1Content = hasAHtml1Content.HasValue && hasAHtml1Content.Value;

        var allowDuplicateCodings = rootElement.GetBoolAttributeNamed ("allowDuplicateCodings");
        projectBundleInfo.AllowDuplicateCodings = allowDuplicateCodings.HasValue && allowDuplicateCodings.Value;

        var modelRootElement = rootElement.GetChildNamed ("hermUnit");
        if (modelRootElement == null)
        {
            integrity = BundleIntegrity.CorruptModel;
            return projectBundleInfo;
        }

        projectBundleInfo.ProjectName = modelRootElement.GetStringAttributeNamed ("name");

        var projectId = modelRootElement.GetGuidAttribute (null);
        if (!projectId.HasValue)
        {
            integrity = BundleIntegrity.CorruptModel;
            return projectBundleInfo;
        }
        else
        {
            projectBundleInfo.ProjectId = projectId.Value;
        }

        var projectPasswordHash = modelRootElement.GetStringAttributeNamed ("pass");
        // Before 2.0 an empty hash is accepted and still wrapped in PasswordInfo; from 2.0 on it
        // makes the model corrupt.
        if (string.IsNullOrEmpty (projectPasswordHash) && projectBundleInfo.ExpectsPasswordHash)
        {
            integrity = BundleIntegrity.CorruptModel;
            return projectBundleInfo;
        }
        else
        {
            projectBundleInfo.PasswordInfo = new PasswordInfo
                (
                    projectId.Value,
                    projectPasswordHash,
                    projectBundleInfo.ProductInfo.IsElsaTiaForWindowsVersion7 ? PasswordInfo.PasswordOrigin.HM7 : PasswordInfo.PasswordOrigin.HermUnit
                );
        }

        return projectBundleInfo;
    }

    internal override void UpdateVersionDependendProperties (ProjectBundleInfo info)
    {
        // Each flag is true only for a non-null version at or above its threshold; e.g. 3.0
        // enables contents table, password hash, media type, exclusion and hierarchical codes, but
        // not unified format, folders or memo media entries.
        info.ExpectsContentsTable = info.Version != null && info.Version >= FirstVersionWithContentTable;
        info.ExpectsPasswordHash = info.Version != null && info.Version >= FirstVersionWithPasswordHash;
        info.ExpectsMediaTypeOnContent = info.Version != null && info.Version >= FirstVersionWithMediaTypeOnContent;
        info.SupportsMultimediaContentToBeExcluded = info.Version != null && info.Version >= FirstVersionWhereMultimediaContentMayBeExcluded;
        info.SupportsHierarchicalCodes = info.Version != null && info.Version >= FirstVersionWithHierarchicalCodesSupport;
        info.SupportsFolders = info.Version != null && info.Version >= FirstVersionWithFolderSupport;
        info.ExpectsMediaEntryForMemos = info.Version != null && info.Version >= FirstVersionWithMediaEntryForMemos;
        info.UsesUnifiedModelFormat = info.Version != null && info.Version >= FirstVersionWithUnifiedModelFormat;
    }

    internal override void UpdateProductInfoDependendProperties (ProjectBundleInfo info)
    {
        // Both flags follow whether the writer was version 7 for Windows; a null product clears
        // them.
        info.HasSwitchedRelationTypeNameBug = info.ProductInfo != null && info.ProductInfo.IsElsaTiaForWindowsVersion7;
        info.MayContainUnnormalizedGraphicLocations = info.ProductInfo != null && info.ProductInfo.IsElsaTiaForWindowsVersion7;
    }

    internal override void ValidateChildsAndAttachments (ContentMapper contentMapper)
    {
        // With a contents table every child of a main entry becomes an attachment; older bundles
        // turn only a child named lookup into one.
        contentMapper.WithMainContentEntriesDo (mainEntry =>
        {
            if (contentMapper.ProjectBundleInfo.ExpectsContentsTable)
            {
                mainEntry.AllChildsAsAttachment();
            }
            else
            {
                var ltiLocksChild = mainEntry.Childs.FirstOrDefault(childEntry => childEntry.Name.Equals("lookup"));
                if (ltiLocksChild != null)
                {
                    mainEntry.ChildAsAttachment(ltiLocksChild);
                }
            }
        });
    }

    internal override string GetArchiveLocationForFileName(string componentName)
    {
        // A null name becomes a new upper-case GUID; the three-part path contents, name, content
        // is the shape VerifyMainEntryAndGetDataSourceLocation expects.
        componentName ??= Guid.NewGuid().ToString("D").ToUpper();
        return ContentEntry.PathAppend
        (
            [PreferredDocumentsBaseEntryName, componentName, MainContentEntryName],
            ZipArchiveBasedContentProvider.DefaultPathSeparator
        );
    }
}
