/*
 * A project's sync state between local storage and the cloud, including transfer, check-in and
 * check-out, offline and error states.
 */
namespace RENVETIX.ElsaTia.Model.Data
{
    public enum CloudStatusType
    {
        None = 0,
        LocalOnly = 1,
        CloudOnly = 2,
        LocalAndCloudWithDiffSaveIDLatestLocal = 3,
        /// <summary>
        /// Numbered 10 although declared fourth, and Error is 11 after Offline at 9, so the numeric
        /// order differs from the declaration order.
        /// </summary>
        LocalAndCloudWithDiffSaveIDLatestCloud = 10,
        LocalAndCloudWithSameSaveID = 4,
        Uploading = 5,
        Downloading = 6,
        CheckedOut = 7,
        CheckedIn = 8,
        Offline = 9,
        Error = 11,

        // The project list and its commands name the same states another way.
        Unset = None,
        NotMigrated = LocalOnly, LocalCopyOnly = LocalOnly,
        Online = CloudOnly, CloudCopyOnly = CloudOnly,
        Upload = LocalAndCloudWithDiffSaveIDLatestLocal, InCloudButLocalIsNewer = LocalAndCloudWithDiffSaveIDLatestLocal,
        Adopting = LocalAndCloudWithDiffSaveIDLatestCloud, InCloudOnly = LocalAndCloudWithDiffSaveIDLatestCloud,
        NotRegistered = LocalAndCloudWithSameSaveID, Sync = LocalAndCloudWithSameSaveID
    }
}
