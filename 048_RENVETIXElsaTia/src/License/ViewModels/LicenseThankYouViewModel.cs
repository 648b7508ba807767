/*
 * This is the last license-dialog page, and it records how the user chooses to leave it. Each
 * command stores an Outcome before completing the modal operation, so the caller can read the
 * choice once the operation ends.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.ViewModels;

internal class LicenseThankYouViewModel : LicenseViewModelWithAvatar
{
	public LicenseThankYouViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, LicenseManager licenseManager) : base(parent, modalUiOperation, licenseManager)
	{
		Title = (string) UiStrings.LicenseThankYouViewModel__Your_License.UiString();

		StartAtlasCommand = new GenericCommand(StartAtlas_Execute);
	}

	public GenericCommand StartAtlasCommand { get; }
	private void StartAtlas_Execute()
	{
		Outcome = OutcomeEnum.StartAtlas;
		ModalUiOperation.Complete();
	}

	protected override void SignOutAndRestart_Execute()
	{
		Outcome = OutcomeEnum.SignOutAndRestart;
		ModalUiOperation.Complete();
	}

	/// <summary>
	/// If the operation completes without either command, Outcome keeps its default, StartAtlas,
	/// the first enum value.
	/// </summary>
	public OutcomeEnum Outcome { get; private set; }

	public enum OutcomeEnum
	{
		StartAtlas,
		SignOutAndRestart
	};
}
