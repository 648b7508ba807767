/*
 * Builds the crash system report on a worker thread and exposes the resulting bundle and its file.
 * ComputeSystemReport clears ReportBundle first, fills bundle and file through a
 * SystemReportBundleHelper that is always cleaned up, then sets IsReportAvailable on the awaiting
 * context. That property raises PropertyChanged only when its value actually changes.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using System;
using System.Threading.Tasks;
using System.IO;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    internal class ExceptionReportingViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private bool _IsReportAvailable;

        public bool IsReportAvailable
        {
            get { return _IsReportAvailable; }
            set
            {
                // Comparing first means setting the same value twice raises no notification.
                var changed = _IsReportAvailable != value;
                _IsReportAvailable = value;
                if (changed)
                    OnPropertyChanged(nameof(IsReportAvailable));
            }
        }


        public SystemReportBundle ReportBundle { get; private set; }

        public FileInfo SystemReportBundleFile { get; private set; }

        public async Task ComputeSystemReport()
        {
            // Cleared first so a failed run leaves no stale bundle from an earlier call.
            ReportBundle = null;
            await Task.Run(() =>
            {

                var SystemReportHelper = new SystemReportBundleHelper();
                try
                {
                    SystemReportBundleFile = SystemReportHelper.GetSystemReportFile();

                    ReportBundle = SystemReportHelper.SystemReportBundle;
                }
                finally
                {
                    // Cleanup runs even if GetSystemReportFile throws, after the bundle reference
                    // has been copied out.
                    SystemReportHelper.CleanUp();
                }
            });
            // Runs after the await, so a null bundle from the worker gives false.
            IsReportAvailable = ReportBundle != null;
        }


    }
}
