/*
 * Exposes NLog's process-wide global threshold as a list of level view models for binding, with a
 * selected level, an active flag on each level and a logging on/off switch. The constructor builds
 * one entry per NLog level up to LogConfiguration.MaximumLogLevel and picks the entry matching the
 * current threshold. Setting SelectedLogLevel forwards to GlobalThresholdViewModel, which writes
 * LogManager.GlobalThreshold and recomputes IsActive on every entry. The static SaveSettings and
 * LoadSettings persist the threshold as an ordinal in application settings, apart from any
 * instance. DisableLogging sets the switch and then re-syncs the threshold entry from NLog.
 */
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Developer.Properties;
using RENVETIX.ElsaTia.Common.Diagnostics;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics
{
    public class NlogConfigViewModel : ViewModelBase
    {
        private LogLevelViewModel _SelectedLogLevel;
        private LogLevelViewModel _LastUsedLogLevel;
        private LogLevelViewModel _GlobalTreshold;

        public static void SaveSettings()
        {
            // Only the integer ordinal is stored, and LoadSettings maps it back to a level.
            Settings.Default.NLogGlobalThreshold = LogManager.GlobalThreshold.Ordinal;
            Settings.Default.Save();
        }

        public static void LoadSettings()
        {
            var levelOrdinalInSettings = Settings.Default.NLogGlobalThreshold;
            // A stored ordinal that matches no level in AllLoggingLevels leaves the current
            // threshold as it is.
            var logLevelFromSettings = LogLevel.AllLoggingLevels.FirstOrDefault(each => each.Ordinal == levelOrdinalInSettings);

            if (logLevelFromSettings != null)
            {
                LogManager.GlobalThreshold = logLevelFromSettings;
            }
        }

        public ObservableCollection<LogLevelViewModel> LogLevelSource { get; }

        public LogLevelViewModel SelectedLogLevel
        {
            get
            {
                return _SelectedLogLevel;
            }
            set
            {
                // Assigning the same value again raises no notification and does not touch the
                // threshold.
                bool changed = _SelectedLogLevel != value;
                _SelectedLogLevel = value;

                if (changed)
                {
                    // A null value, or a level above MaximumLogLevel, is still stored as the
                    // selection, but the threshold is left unchanged.
                    if (value is object && value.LogLevel <= LogConfiguration.MaximumLogLevel)
                    {
                        GlobalThresholdViewModel = value;
                    }

                    OnPropertyChanged(nameof(SelectedLogLevel));
                }
            }
        }

        public LogLevelViewModel LastUsedLogLevel
        {
            get
            {
                return _LastUsedLogLevel;
            }
            set
            {
                bool changed = _LastUsedLogLevel != value;
                _LastUsedLogLevel = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(LastUsedLogLevel));
                }
            }
        }

        private LogLevelViewModel LogLevelOff { get; } = LogLevelViewModel.NewOff;

        public LogLevelViewModel GlobalThresholdViewModel
        {
            get
            {
                return _GlobalTreshold;
            }
            set
            {
                bool changed = _GlobalTreshold != value;
                _GlobalTreshold = value;

                if (changed)
                {
                    // Runs before the IsActive loop, which marks every level inactive when the
                    // value is null.
                    UpdateGloblaThreshold();

                    foreach (var vm in LogLevelSource)
                    {
                        // With NLog's order Trace, Debug, Info, Warn, Error, Fatal, a threshold of
                        // Info marks Info through Fatal active and Trace and Debug inactive.
                        vm.IsActive = value is object && vm.Ordinal >= value.Ordinal;
                    }

                    OnPropertyChanged(nameof(GlobalThresholdViewModel));
                }
            }
        }

        public bool IsLoggingDisabled
        {
            get
            {
                return LogConfiguration.IsLoggingDisabled;
            }
            set
            {
                bool changed = LogConfiguration.IsLoggingDisabled != value;

                // The value is written even when it is unchanged, but a notification is raised
                // only on a real change.
                LogConfiguration.IsLoggingDisabled = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(IsLoggingDisabled));
                }
            }
        }

        public NlogConfigViewModel()
        {
            LogLevelSource = new ObservableCollection<LogLevelViewModel>();

            var threshold = LogManager.GlobalThreshold;
            LogLevelViewModel thresholdVm = null;

            // If the current threshold is above MaximumLogLevel, no entry matches, so thresholdVm
            // stays null and both properties below start as null.
            foreach (var each in LogLevel.AllLevels.Where(each => each <= LogConfiguration.MaximumLogLevel))
            {
                var vm = new LogLevelViewModel(each);
                if (each == threshold)
                {
                    thresholdVm = vm;
                }

                LogLevelSource.Add(vm);
            }

            // The threshold is set first, so NLog and the IsActive flags are updated.
            // SelectedLogLevel then passes the same entry on, and the change check skips a second
            // update.
            GlobalThresholdViewModel = thresholdVm;
            SelectedLogLevel = thresholdVm;
        }

        private void UpdateLogLevels()
        {
            var levelViewModel = GlobalThresholdViewModel;
            // Unlike UpdateGloblaThreshold, there is no null check, so GlobalThresholdViewModel
            // must be non-null here.
            if (LogManager.GlobalThreshold != levelViewModel.LogLevel)
            {
                LogManager.GlobalThreshold = levelViewModel.LogLevel;
            }
        }

        private void UpdateGloblaThreshold()
        {
            var levelViewModel = GlobalThresholdViewModel;

            if (levelViewModel is object && LogManager.GlobalThreshold != levelViewModel.LogLevel)
            {
                LogManager.GlobalThreshold = levelViewModel.LogLevel;
            }
        }

        private void ReadGlobalThreshold()
        {
            var threshold = LogManager.GlobalThreshold;
            // When NLog's threshold has no entry in the list, the threshold entry becomes null and
            // every level is marked inactive. SelectedLogLevel is not changed.
            var thresholdVm = LogLevelSource.FirstOrDefault(each => each.LogLevel == threshold);
            GlobalThresholdViewModel = thresholdVm;
        }

        public void DisableLogging(bool disable)
        {
            IsLoggingDisabled = disable;
            ReadGlobalThreshold();
        }

        public static RoutedCommand DisableLoggingCommand { get; } = new RoutedCommand(nameof(DisableLoggingCommand), typeof(NlogConfigViewModel));

        public void OpenLogfile()
        {
            var proc = new Process();

            try
            {
                // Shell execution opens the log file path with its associated program, and any
                // exception from starting it is caught and ignored.
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.FileName = LogConfiguration.LogfilePath();
                proc.Start();
            }
            catch (System.Exception)
            {
            }
        }
    }
}
