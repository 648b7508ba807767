/*
 * Base for status screens that gives each one an ExitCommand wrapping BackupModel.Exit.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.Backup.ViewModel
{
    public abstract class StatusBase : State
    {
        public StatusBase(BackupModel backupModel) : base(backupModel)
        {
            ExitCommand = new Command(BackupModel.Exit);
        }

        public ICommand ExitCommand { get; }
    }
}
