/*
 * Defines what each bundle format must describe: file names and extensions, the inclusive range of
 * importable versions, how archive entries and data-source locations are classified and resolved,
 * and how bundle info is read from the model XML. Subclasses set ImplementedVersion and
 * KnownModelFileExtensions in their constructors. ProjectBundleInfo calls back into the two update
 * methods whenever its version or product changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.IO;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

public abstract class ProjectBundleSpecification
{
    public Version ImplementedVersion { get; protected set; }
    public string ModelFileName { get; }
    public string ModelFileExtension { get; }
    public string ArchiveFileExtension { get; }
    public string[] KnownModelFileExtensions { get; protected set; }

    public virtual bool ExportSmartCodes => true;
    public virtual bool ExportSmartGroups => true;
    public virtual bool ExportEmptyGroups => true;

    public virtual Version LowestSupportedVersion { get; } = new Version (0, 0);

    public bool DefaultModelLocationIsZipArchive { get; protected set; } = true;

    public bool SupportsUserComments { get; protected set; } = true;

    public bool SupportsADocComments { get; protected set; } = true;

    public bool SupportsRelationTypeComments { get; protected set; } = true;

    protected ProjectBundleSpecification (string modelFileName, string modelFileExtension, string archiveFileExtension)
    {
        ModelFileName = modelFileName;
        ModelFileExtension = modelFileExtension;
        ArchiveFileExtension = archiveFileExtension;
    }

    /// <summary>
    /// Both bounds are inclusive and null is refused; with bounds 0.12 and 1.0, version 1.0 passes
    /// and 1.1 does not.
    /// </summary>
    internal virtual bool IsSupportedImportVersion (Version version)
    {
        return version != null && version <= ImplementedVersion && version >= LowestSupportedVersion;
    }

    /// <summary>
    /// Matches the end of the entry path against every known model extension, ignoring case, so
    /// project.APRX counts when .aprx is known.
    /// </summary>
    internal bool IsModelEntry (ContentEntry contentEntry)
    {
        var entryName = contentEntry.RelativeEntryPath;
        return KnownModelFileExtensions.Any (extension => entryName.EndsWith (extension, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The base accepts any non-empty extension.
    /// </summary>
    public virtual bool IsSupportedGraphicFileExtension (string fileExtension)
    {
        return !string.IsNullOrEmpty (fileExtension);
    }

    public virtual bool DescribesInternalDataSource (string dataSourceLocation) => true;
    public virtual bool DescribesExternalDataSource (string dataSourceLocation) => false;

    internal abstract ContentProvider GetContentProvider (FileInfo file, bool forCreate);

    internal abstract bool IsMainContentRelatedEntry (ContentEntry contentEntry);
    internal abstract bool IsSubContentRelatedEntryPath (ContentEntry contentEntry);

    internal abstract void UpdateVersionDependendProperties (ProjectBundleInfo projectBundleInfo);
    internal abstract void UpdateProductInfoDependendProperties (ProjectBundleInfo projectBundleInfo);

    internal abstract bool MainContentRelatedEntryDescribesMainContent (ContentEntry contentEntry);
    internal abstract string VerifyMainEntryAndGetDataSourceLocation (ContentEntry contentEntry);
    public abstract IEnumerable<string> GetReferencedDataSourceLocations (SSDXElement xmlElement, out bool takeALookAtChilds);
    internal abstract ProjectBundleInfo GetInfo (RENVETIXXmlReader xmlReader, ref BundleIntegrity integrity, Func<Version, XmlSchema> retrieveSchemaFunction = null);
    internal abstract void ValidateChildsAndAttachments (ContentMapper contentMapper);

    /// <summary>
    /// Version.TryParse needs at least major and minor, so 2.1 parses while 2 or plain text fails;
    /// a failure gives null, or 0.0 when zeroIfInvalid is set.
    /// </summary>
    public static Version ParseVersion (string versionString, bool zeroIfInvalid = false)
    {
        Version version = null;

        if (versionString != null)
        {
            Version.TryParse(versionString, out version);
        }

        return version == null && zeroIfInvalid ? new Version ("0.0") : version;
    }

    /// <summary>
    /// Joins name and extension, e.g. project and .aprx give project.aprx.
    /// </summary>
    internal string DefaultModelFileName()
    {
        return ModelFileName + ModelFileExtension;
    }

    internal abstract string GetInternalContentPathForLocation (string location);
    /// <summary>
    /// By default a format has no external content, so external paths are null and
    /// IsExternalContent is false.
    /// </summary>
    internal virtual string GetExternalContentPathForLocation (string location) => null;

    internal virtual bool IsExternalContent (ContentEntry ceEntry) => false;

    internal abstract string GetArchiveLocationForFileName(string componentName);

    public virtual bool PreferExternalLocation(Medium medium) => false;
}
