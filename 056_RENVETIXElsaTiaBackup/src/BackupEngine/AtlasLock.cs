/*
 * Keeps at most one AppLock for the backup engine behind a private monitor. AcquireLock calls
 * AppLock.Acquire only while none is held and reports whether one is held afterwards. ReleaseLock
 * disposes and clears it.
 */
using RENVETIX.ElsaTia.Common.BackupRestore;
namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
    static class AtlasLock
    {
        static readonly object SyncLock = new object();

        static AppLock AppLock;

        public static bool AcquireLock()
        {
            lock(SyncLock)
            {
                if(AppLock is null)
                    AppLock = AppLock.Acquire();

                return AppLock != null;
            }
        }

        public static void ReleaseLock()
        {
            lock(SyncLock)
            {
                if(AppLock != null)
                    AppLock.Dispose();

                AppLock = null;
            }
        }
    }
}
