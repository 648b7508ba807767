/*
 * Drives the updater window through a single Status value: checking, offering a download,
 * downloading with progress figures, confirming, then starting the installer. CheckForUpdates
 * hands three callbacks to UpdateChecker, and whichever runs clears the temp download folder and
 * sets Status. Downloading streams the file into that folder, and completion stores its path for
 * installing. After launch, a one-second timer counts CloseSeconds down and exits the process.
 * Plain properties raise PropertyChanged only on a real change; the four progress texts are
 * dependency properties.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Controls.Web;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.Updating;

namespace RENVETIX.ElsaTia.Updater
{
    /// <summary>
    /// The first five values follow the order of a successful run; the last four are where a run
    /// stops, with ErrorMessage holding the exception text when one was available.
    /// </summary>
    internal enum UpdateStatus
    {
        CheckingForUpdates,
        UpdatesFound,
        DownloadingUpdates,
        ConfirmInstall,
        InstallingUpdates,

        UpToDate,
        ErrorCheckingUpdates,
        ErrorDownloadingUpdates,
        ErrorInstallingUpdates
    }

    /// <summary>
    /// Derives from DependencyObject so the four progress texts can be dependency properties; a
    /// DependencyObject belongs to the thread that created it, so those setters must run on that
    /// thread.
    /// </summary>
    internal class UpdaterViewModel : DependencyObject, INotifyPropertyChanged
    {
        #region Fields and Properties

        #region Status

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private UpdateStatus _Status;
        public UpdateStatus Status
        {
            get => _Status;
            set
            {
                // Comparing before assigning means setting the same status twice raises no second
                // notification, so views react only to real transitions.
                bool pchanged = _Status != value;
                _Status = value;
                if (pchanged) OnPropertyChanged(nameof(Status));
            }
        }

        private UiString _ErrorMessage;
        public UiString ErrorMessage
        {
            get => _ErrorMessage;
            set
            {
                bool pchanged = (_ErrorMessage != value);
                _ErrorMessage = value;
                if (pchanged) OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        /// <summary>
        /// Byte count at the last speed sample; CalculateAdditionalValues subtracts it from the
        /// current count to get the bytes of the latest window. It starts at 0, so the first sample
        /// counts everything received so far.
        /// </summary>
        private long BytesReceivedOld { get; set; }

        /// <summary>
        /// Registered with a null default, so a bound text stays empty until the first speed
        /// sample; the size and received texts fill on the first progress call with a known total.
        /// </summary>
        public static readonly DependencyProperty EstimatedRestTimeMessageProperty = DependencyProperty.Register(nameof(EstimatedRestTimeMessage), typeof(string), typeof(UpdaterViewModel), new PropertyMetadata(null));

        public string EstimatedRestTimeMessage
        {
            get => (string)GetValue(EstimatedRestTimeMessageProperty);
            set => SetValue(EstimatedRestTimeMessageProperty, value);
        }

        public static readonly DependencyProperty CurrentSpeedMessageProperty = DependencyProperty.Register(nameof(CurrentSpeedMessage), typeof(string), typeof(UpdaterViewModel), new PropertyMetadata(null));

        public string CurrentSpeedMessage
        {
            get => (string)GetValue(CurrentSpeedMessageProperty);
            set => SetValue(CurrentSpeedMessageProperty, value);
        }

        public static readonly DependencyProperty BytesReceivedMessageProperty = DependencyProperty.Register(nameof(BytesReceivedMessage), typeof(string), typeof(UpdaterViewModel), new PropertyMetadata(null));

        public string BytesReceivedMessage
        {
            get => (string)GetValue(BytesReceivedMessageProperty);
            set => SetValue(BytesReceivedMessageProperty, value);
        }

        public static readonly DependencyProperty TotalBytedReceivedMessageProperty = DependencyProperty.Register(nameof(TotalBytedReceivedMessage), typeof(string), typeof(UpdaterViewModel), new PropertyMetadata(null));

        public string TotalBytedReceivedMessage
        {
            get => (string)GetValue(TotalBytedReceivedMessageProperty);
            set => SetValue(TotalBytedReceivedMessageProperty, value);
        }
        #endregion

        #region Commands

        /// <summary>
        /// Set once in CreateCommands during construction; the private setter raises no
        /// PropertyChanged, so bindings read it when the view model is attached.
        /// </summary>
        public ICommand CloseCommand { get; private set; }

        #endregion

        #region Progress tracking

        /// <summary>
        /// DateTime.MinValue marks that no progress has arrived yet; the first progress call
        /// replaces it with the current time and opens the first one-second window.
        /// </summary>
        public DateTime LastProgressChangeTimestamp { get; set; } = DateTime.MinValue; // to catch frequency of change

        #endregion
        #endregion

        /// <summary>
        /// Commands exist before anything binds to them. The close timer is created stopped on the
        /// current dispatcher and ticks once per second only after InstallUpdates enables it.
        /// </summary>
        public UpdaterViewModel()
        {
            CreateCommands();

            CloseTimer = new DispatcherTimer();
            CloseTimer.Interval = new TimeSpan(0, 0, 1);
            CloseTimer.Tick += OnCloseTimerTick;
        }

        #region Commands

        /// <summary>
        /// Minimal ICommand: always executable, and its CanExecuteChanged accessors discard
        /// handlers, so a bound button is never disabled by the command itself.
        /// </summary>
        private class Command : ICommand
        {
            private readonly Action<object> Action;
            public Command(Action<object> action)
            {
                Action = action;
            }

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                Action(parameter);
            }
        }

        private void CreateCommands()
        {
            // Cancel and close end the process at once with exit code 0, so the lines after
            // app.Run in App.Main, including the telemetry flush, do not run on this path.
            CancelCheckForUpdatesCommand = new Command(na => Environment.Exit(0));
            CancelDownloadCommand = new Command(na => Environment.Exit(0));
            CloseCommand = new Command(na => Environment.Exit(0));

            // Both actions ignore the command parameter.
            DownloadUpdatesCommand = new Command(na => DownloadUpdates());
            InstallUpdatesCommand = new Command(na => InstallUpdates());
        }
        #endregion

        #region Check for Updates

        private UpdateInfo _UpdateInfo;
        public UpdateInfo UpdateInfo
        {
            get => _UpdateInfo;
            set
            {
                bool pchanged = _UpdateInfo != value;
                _UpdateInfo = value;
                if (pchanged) OnPropertyChanged(nameof(UpdateInfo));
            }
        }

        public ICommand CancelCheckForUpdatesCommand { get; private set; }

        /// <summary>
        /// Status and error are reset before the asynchronous check so the view shows the checking
        /// state at once; the callback UpdateChecker invokes decides the next Status.
        /// </summary>
        public void CheckForUpdates()
        {
            ITelemetry.TrackEvent("Updater.CheckForUpdates", ("LicenseStatus", "unknown"));

            Status = UpdateStatus.CheckingForUpdates;
            ErrorMessage = UiString.Null;
            UpdateChecker.CheckForUpdatesAsync(UpToDate, UpdatesAvailable, UnableToCheck);
        }

        /// <summary>
        /// All three callbacks delete the download folder first, so leftovers from an earlier run
        /// are removed whatever the check's outcome.
        /// </summary>
        private void UpToDate(UpdateInfo updateInfo)
        {
            CleanUpDownloadFolder();
            ErrorMessage = UiString.Null;
            Status = UpdateStatus.UpToDate;
        }

        private void UpdatesAvailable(UpdateInfo updateInfo)
        {
            CleanUpDownloadFolder();
            ErrorMessage = UiString.Null;
            // UpdateInfo is stored before Status changes so a view reacting to UpdatesFound can
            // already read the details; DownloadUpdates later reads it to choose the URL.
            UpdateInfo = updateInfo;
            Status = UpdateStatus.UpdatesFound;
        }

        private void UnableToCheck(Exception ex)
        {
            CleanUpDownloadFolder();
            // A null exception still leads to the error state, just with an empty message.
            ErrorMessage = ex is null ? UiString.Null : ex.Message.UiString();
            Status = UpdateStatus.ErrorCheckingUpdates;
        }
        #endregion

        #region Download Updates
        public ICommand DownloadUpdatesCommand { get; private set; }

        public ICommand CancelDownloadCommand { get; private set; }

        private int _DownloadProgress;
        public int DownloadProgress
        {
            get => _DownloadProgress;
            set
            {
                bool pchanged = (_DownloadProgress != value);
                _DownloadProgress = value;
                if (pchanged) OnPropertyChanged(nameof(DownloadProgress));
            }
        }

        /// <summary>
        /// Fixed subfolder under the user temp folder; every download goes there, and
        /// CleanUpDownloadFolder deletes it as a whole.
        /// </summary>
        private const string DownloadFolderName = "6373e0b0-ece2-4458-b9e4-c01d2a53703a";
        /// <summary>
        /// Set by HttpClient_DownloadFileCompleted and read by InstallUpdates; null until a
        /// download completes.
        /// </summary>
        private string UpdateFilePath;

        /// <summary>
        /// Deletes recursively. A missing folder (DirectoryNotFoundException is an IOException), a
        /// file in use or missing access leaves things as they are without reporting.
        /// </summary>
        private void CleanUpDownloadFolder()
        {
            try
            {
                Directory.Delete(Path.Combine(FolderManager.Current.SpecialFolderUserTemp(true), DownloadFolderName), true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Runs from DownloadUpdatesCommand; being async void, it returns to the dispatcher at the
        /// await and nothing waits for its result.
        /// </summary>
        private async void DownloadUpdates()
        {
            ITelemetry.TrackEvent("Updater.DownloadUpdates", ("LicenseStatus", "unknown"));
            Status = UpdateStatus.DownloadingUpdates;
            ErrorMessage = UiString.Null;
            DownloadProgress = 0;

            #region Determine what we are downloading and where to put it

            // An outdated user license gets the full installer; any other status gets the bundle.
            var url = UpdateInfo.IsUpToDate() == UpdateInfo.UpToDateStatus.UserLicenseOutdated
                ? UpdateInfo.Installer.DownloadUrl
                : UpdateInfo.Bundle.DownloadUrl;

            // Both license values start as null; a registry read that throws or returns a
            // non-string leaves them null, which EscapeQueryString sends as NULL.
            string lic1 = null;
            string lic2 = null;
            try
            {
                lic1 = AtlasRegistry.Current.ReadAtlasEntry(AtlasRegistry.RegistryType.HKLM,"License".NlsNeutral(), "LicenseKey".NlsNeutral()) as string;
            }
            catch (Exception)
            {

            }

            try
            {
                lic2 = AtlasRegistry.Current.ReadAtlasEntry(AtlasRegistry.RegistryType.HKCU,"License".NlsNeutral(), "LicenseKey".NlsNeutral()) as string;
            }
            catch (Exception)
            {

            }

            // Splits the URL into the part before its query and the query itself. For example, a
            // query of ?x=1 becomes ?x=1&lic1=…&lic2=…; with no query the first separator is ?
            // instead of &.
            var query = url.Query ?? String.Empty;
            var downloadUrl = url.AbsoluteUri;
            downloadUrl = downloadUrl.Substring(0, downloadUrl.Length - query.Length);


            query += query.Length == 0 ? "?lic1=".NlsNeutral() : "&lic1=".NlsNeutral();
            query += EscapeQueryString(lic1);
            query += "&lic2=".NlsNeutral();
            query += EscapeQueryString(lic2);
            // url now carries the license values, and its last path segment names the local file
            // below.
            url = new Uri(downloadUrl + query);

            string destinationDirectory;
            // Creating the folder can fail on an I/O problem or missing rights; either way the
            // message is shown and no download starts.
            try
            {
                destinationDirectory = Path.Combine(FolderManager.Current.SpecialFolderUserTemp(true), DownloadFolderName);

                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }
            }
            catch (IOException ex)
            {
                ErrorMessage = ex.Message.UiString();
                Status = UpdateStatus.ErrorDownloadingUpdates;
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                ErrorMessage = ex.Message.UiString();
                Status = UpdateStatus.ErrorDownloadingUpdates;
                return;
            }

            // From here destinationDirectory holds a file path: a new GUID, an underscore and the
            // URL's last segment, such as <guid>_setup.exe. Repeated downloads therefore do not
            // collide, and the extension survives for InstallUpdates.
            destinationDirectory = Path.Combine(destinationDirectory, string.Format("{0}_{1}".NlsNeutral(), Guid.NewGuid(), url.Segments[url.Segments.Length - 1]));
            #endregion

            // Progress and completion handlers are attached before StartDownload; the client is
            // disposed once the awaited download returns.
            using (var httpClient = new HttpClientDownloadWithProgress(downloadUrl, destinationDirectory))
            {
                httpClient.ProgressChanged += (totalFileSize, totalBytesDownloaded, progressPercentage) => DownloadProgressChanged(totalFileSize, totalBytesDownloaded, progressPercentage);
                httpClient.DownloadFileCompleted += HttpClient_DownloadFileCompleted;
                await httpClient.StartDownload();
            }
        }

        /// <summary>
        /// A cancelled or failed download ends in ErrorDownloadingUpdates; the message stays empty
        /// when it was only cancelled.
        /// </summary>
        private void HttpClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                ErrorMessage = e.Error != null ? e.Error.Message.UiString() : UiString.Null;
                Status = UpdateStatus.ErrorDownloadingUpdates;
                return;
            }

            // UserState is taken as the file path; a non-string value leaves UpdateFilePath null,
            // which InstallUpdates then reports as an install error.
            UpdateFilePath = e.UserState as string;
            ErrorMessage = UiString.Null;
            Status = UpdateStatus.ConfirmInstall;
        }

        /// <summary>
        /// Keeps only ASCII letters and digits (code below 127), at most 100 of them, so no
        /// separators or escapes reach the query; null becomes the literal NULL. Example: "ab-12 c"
        /// becomes "ab12c".
        /// </summary>
        private static string EscapeQueryString(string str)
        {
            if (str == null) return "NULL".NlsNeutral();

            var etLength = 100;
            return new string(str
                .Where(c => (c < 127) && Char.IsLetterOrDigit(c))
                .Take(etLength)
                .ToArray());
        }

        /// <summary>
        /// A nullable double goes to Convert.ToInt32's object overload, so an unknown percentage
        /// shows as 0, while 42.5 rounds to even and gives 42. Failures while building the texts
        /// are ignored so the percentage keeps updating.
        /// </summary>
        private void DownloadProgressChanged(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage)
        {
            DownloadProgress = Convert.ToInt32(progressPercentage);
            try
            {
                CalculateAdditionalValues(totalBytesDownloaded, totalFileSize);
            }
            catch (Exception)
            {
            }
        }

        private void CalculateAdditionalValues(long bytesReceived, long? totalBytesToReceive)
        {
            // Without a known total no figures are produced, and all four texts keep their
            // previous values.
            if (!totalBytesToReceive.HasValue) return;

            // To avoid unrealistic download times computed at the beginning of the download (mostly HTTP initialization overhead) we don't compute any download times
            // before the distinct 1000ms. In our installer application this was often happening due to low download speeds during license checks etc
            var currentTimestamp = DateTime.Now;
            if (LastProgressChangeTimestamp == DateTime.MinValue) LastProgressChangeTimestamp = currentTimestamp;
            var spanSinceLastChange = currentTimestamp.Subtract(LastProgressChangeTimestamp);
            // Speed and remaining time are recomputed at most about once a second; between samples
            // only the size and received texts update.
            if (spanSinceLastChange.TotalMilliseconds > 1000)
            {
                LastProgressChangeTimestamp = currentTimestamp;

                var bytesLeftToReceive = totalBytesToReceive.Value - bytesReceived;
                var bytesReceivedSinceLastChange = bytesReceived - BytesReceivedOld;
                BytesReceivedOld = bytesReceived;

                // Example: 3,000,000 bytes in a 1.5 s window give 2,000,000 bytes per second,
                // shown as 2.00; with 10,000,000 bytes left, the remaining time is 5.00 seconds.
                // The window exceeds 1000 ms, so the divisor is never zero, but a window with no
                // new bytes gives speed 0 and an infinite remaining time rather than an exception.
                var bytesPerSecond = Convert.ToDouble(bytesReceivedSinceLastChange) / Math.Abs(spanSinceLastChange.TotalMilliseconds / 1000);
                var currentSpeed = String.Format("{0:0.00}".NlsNeutral(), bytesPerSecond / 1000 / 1000);
                CurrentSpeedMessage = String.Format(UiStrings.UpdaterViewModel_Command__Current_speed〳Colon〵_〳0〵_Mbps.UiString(), currentSpeed);

                var estimatedTimeRemaining = bytesLeftToReceive / bytesPerSecond;
                var estimatedTimeMessage = String.Format("{0:0.00}".NlsNeutral(), estimatedTimeRemaining);
                EstimatedRestTimeMessage = String.Format(UiStrings.UpdaterViewModel_Command__Expected_time_left〳Colon〵_〳0〵_seconds.UiString(), estimatedTimeMessage);
            }

            // Sizes use decimal megabytes: 25,600,000 bytes shows as 25.60.
            var totalSizeMessage = String.Format("{0:0.00}".NlsNeutral(), Convert.ToDouble(totalBytesToReceive) / 1000 / 1000);
            TotalBytedReceivedMessage = String.Format(UiStrings.UpdaterViewModel_Command__Total_size〳Colon〵_〳0〵_MB.UiString(), totalSizeMessage);

            var bytesReceivedMessage = String.Format("{0:0.00}".NlsNeutral(), Convert.ToDouble(bytesReceived) / 1000 / 1000);
            BytesReceivedMessage = String.Format(UiStrings.UpdaterViewModel_Command__Received〳Colon〵_〳0〵_MB.UiString(), bytesReceivedMessage);
        }
        #endregion

        #region Install Updates
        private int _CloseSeconds;
        public int CloseSeconds
        {
            get => _CloseSeconds;
            set
            {
                bool pchanged = _CloseSeconds != value;
                _CloseSeconds = value;
                if (pchanged) OnPropertyChanged(nameof(CloseSeconds));
            }
        }

        /// <summary>
        /// InstallUpdates enables it only after the installer has been launched.
        /// </summary>
        private readonly DispatcherTimer CloseTimer;

        public ICommand InstallUpdatesCommand { get; private set; }

        /// <summary>
        /// A file with an .exe extension runs directly with passive arguments; any other file, such
        /// as an .msi, goes to msiexec with its quoted path. Any exception, including a null
        /// UpdateFilePath failing at ToLower, stops in ErrorInstallingUpdates without starting the
        /// timer.
        /// </summary>
        private void InstallUpdates()
        {
            ITelemetry.TrackEvent("Updater.InstallUpdates", ("LicenseStatus", "unknown"));
            try
            {
                if (Path.GetExtension(UpdateFilePath).ToLower() == ".exe".NlsNeutral())
                {
                    var exeArgs = " /passive LaunchApplication=1".NlsNeutral();
                    StartExternalApplication.OpenApplication(UpdateFilePath, exeArgs);
                }
                else
                {
                    var msiArgs = string.Format(" /i \"{0}\" /passive LAUNCHAPPLICATION=1".NlsNeutral(), UpdateFilePath);
                    StartExternalApplication.OpenApplication("msiexec.exe".NlsNeutral(), msiArgs);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message.UiString();
                Status = UpdateStatus.ErrorInstallingUpdates;
                return;
            }

            // Set before the timer starts so the view shows 5 at once.
            CloseSeconds = 5;
            ErrorMessage = UiString.Null;
            Status = UpdateStatus.InstallingUpdates;
            CloseTimer.IsEnabled = true;
        }

        /// <summary>
        /// Counts down once a second: 5 becomes 4, 3, 2, 1, 0, then -1 on the sixth tick, which
        /// exits the process about six seconds after the installer was launched.
        /// </summary>
        private void OnCloseTimerTick(object sender, EventArgs e)
        {
            CloseSeconds -= 1;
            if (CloseSeconds < 0)
            {
                CloseCommand.Execute(null);
            }
        }
        #endregion
    }
}
