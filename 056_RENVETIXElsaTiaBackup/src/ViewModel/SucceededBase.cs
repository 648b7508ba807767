/*
 * Derives from StatusBase and adds no members of its own.
 */
namespace RENVETIX.ElsaTia.Backup.ViewModel
{
    public abstract class SucceededBase : StatusBase
    {
        public SucceededBase(BackupModel backupModel) : base(backupModel)
        {
        }
    }
}
