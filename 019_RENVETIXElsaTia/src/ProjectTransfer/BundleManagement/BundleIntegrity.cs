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
}
