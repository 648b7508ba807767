namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
  /// <summary>
  /// Represents the status of a <see cref="BackupRestoreOperation"/>.
  /// </summary>
  public enum BackupRestoreOperationStatus
  {
    /// <summary>
    /// The work was succeeded without error.
    /// </summary>
    Succeeded = 0,

    /// <summary>
    /// There was an error which prevented the work from completing.
    /// </summary>
    Failed = 1,

    /// <summary>
    /// The work was cancelled before it could complete.
    /// </summary>
    Cancelled = 2
  }
}
