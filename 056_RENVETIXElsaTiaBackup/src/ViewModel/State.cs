/*
 * Base for view-model states. It raises PropertyChanged for derived classes and holds the
 * BackupModel passed at construction, which the contract check requires to be non-null.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.Backup.ViewModel
{
    public abstract class State : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public BackupModel BackupModel { get; }
        public State(BackupModel backupModel)
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(backupModel, nameof(backupModel));

            BackupModel = backupModel;
        }
    }
}
