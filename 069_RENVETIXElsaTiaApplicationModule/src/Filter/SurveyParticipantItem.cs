/*
 * Holds one survey participant's row index, display caption and check-box state for the
 * participant filter. Items start checked, and IsChecked raises PropertyChanged only when the
 * value actually changes, so the owning filter gets one notification per real change.
 */
using System.ComponentModel;
using System.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// One participant of the loaded survey grid.
    /// </summary>
    internal sealed class SurveyParticipantItem : INotifyPropertyChanged
    {
        private bool _isChecked;

        internal SurveyParticipantItem(int participantIndex, string caption)
        {
            ParticipantIndex = participantIndex;
            Caption = caption;
            _isChecked = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int ParticipantIndex { get; }

        public string Caption { get; }

        public bool IsChecked
        {
            get { return _isChecked; }

            set
            {
                if (_isChecked == value)
                    return;

                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Reads the handler once so that the null check and the call use the same delegate
            // snapshot.
            var handler = Volatile.Read(ref PropertyChanged);
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
