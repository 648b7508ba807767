/*
 * Carries what was read from a bundle's model, such as version, creator, project id, name and
 * password data, plus flags that later import steps consult. The version and product flags are
 * derived rather than set by callers: assigning Version or ProductInfo hands this info to its
 * specification, which recomputes them. Construction requires a specification and starts from its
 * implemented version, so the flags exist before any model is read.
 */
using System;

using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Product;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

public class ProjectBundleInfo
{
    public ProjectBundleSpecification Specification { get; }

    private System.Version _Version;

    public System.Version Version
    {
        get => _Version;
        set
        {
            // Version's == compares values, so assigning an equal version skips the re-derivation.
            if (value == _Version) return;

            _Version = value;
            UpdateVersionDependendProperties();
        }
    }

    public Guid ProjectId { get; set; } = System.Guid.Empty;

    public ProductInfo _ProductInfo;

    public ProductInfo ProductInfo
    {
        get => _ProductInfo;
        set
        {
            if (value == _ProductInfo) return;

            _ProductInfo = value;
            UpdateProductInfoDependendProperties();
        }
    }

    public bool ExpectsContentsTable { get; set; } = false;

    public bool ExpectsPasswordHash { get; set; } = false;

    public PasswordInfo PasswordInfo { get; set; }

    public bool ExpectsLicenseModeHash { get; set; } = false;

    public bool ExpectsMediaTypeOnContent { get; set; } = false;

    public bool HasSwitchedRelationTypeNameBug { get; set; } = false;

    public bool MayContainUnnormalizedGraphicLocations { get; set; } = false;

    public bool ContainsLinkedMedia { get; set; } = false;

    public bool ContainsAHtml1Content { get; set; } = false;

    public bool AllowDuplicateCodings { get; set; } = false;

    public string ProjectName { get; set; }

    public bool SupportsMultimediaContentToBeExcluded { get; set; }

    public bool SupportsHierarchicalCodes { get; set; }

    public bool SupportsFolders { get; set; }
    public bool ExpectsMediaEntryForMemos { get; set; } = false;
    public bool SupportsTagVariables { get; set; }
    public bool UsesUnifiedModelFormat { get; set; } = false;

    public ExcludedContentHandler ExcludedContentHandler { get; }

    public LicenseModeInfo LicenseModeInfo { get; set; }

    /// <summary>
    /// A null specification passes a null version on, so the contract check below reports the
    /// missing specification.
    /// </summary>
    public ProjectBundleInfo (ProjectBundleSpecification specification)
        : this (specification, specification?.ImplementedVersion)
    { }

    private ProjectBundleInfo (ProjectBundleSpecification specification,
                               Version version)
    {
        Contract.RequiresNotNull (specification, nameof (specification));
        Specification = specification;
        // Specification must be set first because the Version setter calls into it; the field
        // starts null, so a non-null implemented version always triggers the derivation.
        Version = version;

        ExcludedContentHandler = new ExcludedContentHandler (this);
    }

    private void UpdateVersionDependendProperties()
    {
        Specification?.UpdateVersionDependendProperties (this);
    }

    private void UpdateProductInfoDependendProperties()
    {
        Specification?.UpdateProductInfoDependendProperties (this);
    }

    public static ProjectBundleInfo ForRENVETIXProjectBundle()
    {
        return new ProjectBundleInfo (new RENVETIXProjectBundleSpecification());
    }
}
