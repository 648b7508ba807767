/*
 * Base for the failed states; it holds a bindable error description that raises PropertyChanged
 * only when the text actually changes.
 */
namespace RENVETIX.ElsaTia.Backup.ViewModel;

public abstract class FailedBase : StatusBase
{
	public FailedBase(BackupModel backupModel, string description)
		: base(backupModel)
	{
		ErrorDescription = description;
	}

	public string ErrorDescription
	{
		get => _ErrorDescription;
		set
		{
			var errorDescriptionChanged = _ErrorDescription != value;
			_ErrorDescription = value;
			if (errorDescriptionChanged) OnPropertyChanged(nameof(ErrorDescription));
		}
	}
	private string _ErrorDescription;
}
