/*
 * Base for a backup or restore run that executes once on its own thread. Start launches
 * ThreadStart, which calls the subclass's PerformWork. ThreadStart then publishes the result, or a
 * Failed result built from any exception, through a volatile field that GetResult reads. Cancel
 * only sets a flag, and PerformWork must check it through IsCancelled.
 */
using System;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
    internal abstract class BackupRestoreOperation
    {
        public static readonly Version FirstVersionOnA22       = new Version(3, 0);
        public static readonly Version FirstVersionOnA9        = new Version(2, 0);
        /// <summary>
        /// New archives are stamped with this value, 3.0, the same as FirstVersionOnA22.
        /// </summary>
        public static readonly Version Version                 = FirstVersionOnA22;
        public static readonly string  DefaultLibrariesBaseFolderName = FolderManager.Current.LibrariesSubFolderName;
        public string LibrariesBaseFolderNameOnArchive = DefaultLibrariesBaseFolderName;
        public string LibrariesBaseFolderName = DefaultLibrariesBaseFolderName;
        private       BackupRestoreOperationResult Result = null;
        private       Thread WorkerThread = null;

        protected abstract BackupRestoreOperationResult PerformWork();

        /// <summary>
        /// Returns null while the worker is still running or before Start has been called.
        /// </summary>
        public BackupRestoreOperationResult GetResult()
        {
            return Volatile.Read(ref Result);
        }

        public void Start()
        {
            var newWorkerThread = new Thread(ThreadStart);
            // CompareExchange lets only the first Start claim the thread slot. Any later call
            // throws, even after the first run has finished.
            var currentWorkerThread = Interlocked.CompareExchange(ref WorkerThread, newWorkerThread, null);

            if(currentWorkerThread != null)
                throw new InvalidOperationException();

            newWorkerThread.Name = "Backup Restore Worker Thread".NlsNeutral();

            newWorkerThread.Start();
        }

        private void ThreadStart()
        {
            try
            {
                var workResult = PerformWork();

                Volatile.Write(ref Result, workResult);
            }
            catch(Exception exception)
            {
                // An exception is turned into a Failed result carrying its message, so GetResult
                // still gets an outcome.
                BackupRestoreOperationResult failedResult = BackupRestoreOperationResult.Failed(exception.Message);

                Volatile.Write(ref Result, failedResult);
            }
        }

        public void Cancel()
        {
            Volatile.Write(ref _IsCancelled, true);
        }

        public Boolean IsCancelled => Volatile.Read(ref _IsCancelled);

        private Boolean _IsCancelled = false;

        public Int64 ProgressValue { get; private set; }

        public Int64 ProgressTotal { get; private set; }

        /// <summary>
        /// Called from the worker thread. For example, 2 and 5 after two of five folders are done.
        /// </summary>
        protected void SetProgress(Int64 value, Int64 total)
        {
            ProgressValue = value;
            ProgressTotal = total;
        }
    }
}
