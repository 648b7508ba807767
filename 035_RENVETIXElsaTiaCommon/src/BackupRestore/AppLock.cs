/*
 * Guards against a second instance through a named system mutex. Acquire returns an AppLock that
 * owns the mutex only when this call created it, and returns null otherwise. The caller keeps the
 * lock alive and disposes it to close the handle.
 */
using System;
using System.Threading;

namespace RENVETIX.ElsaTia.Common.BackupRestore
{
    /// <summary>
    ///   Prüft via Mutex, ob die <em>Backup-und-Restore-Applikation</em> gestartet ist.
    /// </summary>
    public class AppLock : IDisposable
    {
        public static AppLock Acquire()
        {
            bool createdNew;

            // Because initiallyOwned is true, createdNew tells whether this call made the mutex;
            // false means a handle of that name already exists elsewhere.
            var mutex = new Mutex(true, ApplicationIdentifier, out createdNew);

            if (createdNew)
            {
                return new AppLock(mutex);
            }

            // Closing the handle keeps nothing open after a failed attempt, and the null result
            // tells the caller that another holder exists.
            mutex.Close();

            return null;
        }

        private AppLock(Mutex mutex)
        {
            Mutex = mutex;
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && Mutex != null)
            {
                Mutex.Dispose();
            }
        }

        private const string ApplicationIdentifier = "Elsatia26_6EFA81AFC9044A309821A54A243777A9";

        private readonly Mutex Mutex;
    }
}
