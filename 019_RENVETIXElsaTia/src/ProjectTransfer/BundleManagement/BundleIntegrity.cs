namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

/// <summary>
/// The outcome of opening a bundle; Ok is the only success value.
/// </summary>
public enum BundleIntegrity
{
    Ok = 0,
    InvalidArchive = 1,
    MissingModel = 2,
    DuplicateModel = 3,
    CorruptModel = 4,
    IncompatibleVersion = 5,
    UnknownSchemaVersion = 6,
    SchemaValidationFailed = 7,
    NoElsatiaArchive = 8,

    /// <summary>The file is no bundle at all.</summary>
    NotABundle = 9,
    /// <summary>The bundle's description part names another format.</summary>
    NotABundle_WrongDsm = 10,
    /// <summary>The archive could not be opened.</summary>
    NotABundle_OpenArchiveFailed = 11,
    /// <summary>The archive holds no model part.</summary>
    NotABundle_NoModelPartFound = 12,
    /// <summary>The archive holds no description part.</summary>
    NotABundle_NoDsmXmlPartFound = 13,
    /// <summary>Content that the model needs is missing.</summary>
    CriticalContentMissing = 14,
    /// <summary>The content failed a validation that the import cannot pass over.</summary>
    CriticalValidationError = 15,
    /// <summary>The bundle's own version is not supported.</summary>
    InvalidBundleVersion = 16,
    /// <summary>The bundle was written by an old version that cannot be migrated.</summary>
    InvalidMigrateOldBundleVersion = 17,
    /// <summary>The version of the program that wrote the bundle is not supported.</summary>
    InvalidWorkbenchFileVersion = 18,

    NoAtlastiArchive = NoElsatiaArchive,
    Corrupted = CorruptModel,
    NotSupportedVersion = IncompatibleVersion,
    TooNewVersion = UnknownSchemaVersion,
    InvalidPayload = SchemaValidationFailed,
}
