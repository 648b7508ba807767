using NLog;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics
{
    /// <summary>
    /// One selectable NLog level of the diagnostics screen. IsActive tells whether messages of this
    /// level pass the current global threshold.
    /// </summary>
    public class LogLevelViewModel : INotifyPropertyChanged
    {
        private bool _IsActive;

        public LogLevelViewModel(LogLevel logLevel)
        {
            LogLevel = logLevel;
        }

        /// <summary>
        /// A new entry for <see cref="LogLevel.Off"/>.
        /// </summary>
        public static LogLevelViewModel NewOff => new LogLevelViewModel(LogLevel.Off);

        public LogLevel LogLevel { get; }

        public int Ordinal => LogLevel.Ordinal;

        public string Name => LogLevel.Name;

        public bool IsActive
        {
            get => _IsActive;
            set
            {
                if (_IsActive == value) return;
                _IsActive = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsActive)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString() => LogLevel.Name;
    }
}
