/*
 * Common base for the cancelled states; it adds nothing to StatusBase beyond its constructor.
 */
namespace RENVETIX.ElsaTia.Backup.ViewModel;

public abstract class CancelledBase: StatusBase
{
	public CancelledBase(BackupModel backupModel)
		: base(backupModel)
	{
	}
}
