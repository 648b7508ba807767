/*
 * Immutable outcome of a backup or restore run. The private constructor means it can only be built
 * through Failed, Succeeded or Cancelled. Only Failed sets FailureDescription, and the other
 * results leave it null.
 */
namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
    internal class BackupRestoreOperationResult
    {
        public BackupRestoreOperationStatus Status { get; private set; }

        public string FailureDescription { get; private set; }

        private BackupRestoreOperationResult() { }

        /// <summary>
        /// The description is stored exactly as given, including null or empty text.
        /// </summary>
        public static BackupRestoreOperationResult Failed(string description)
        {
            return new BackupRestoreOperationResult()
            {
                Status = BackupRestoreOperationStatus.Failed,
                FailureDescription = description,
            };
        }

        public static BackupRestoreOperationResult Succeeded()
        {
            return new BackupRestoreOperationResult()
            {
                Status = BackupRestoreOperationStatus.Succeeded
            };
        }

        public static BackupRestoreOperationResult Cancelled()
        {
            return new BackupRestoreOperationResult()
            {
                Status = BackupRestoreOperationStatus.Cancelled
            };
        }
    }
}
