using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	/// <summary>
	/// Asks the user, when the program closes, whether they enjoy working with it, and offers the
	/// feedback form. A user who answered is not asked again; "Ask me later" (cancel) asks at the
	/// next close.
	/// </summary>
	public static class FeedbackUtilities
	{
		private const string FeedbackAnsweredValueName = "FeedbackAnswered";

		public static void ShowConditionalFeedbackForm(IUiService uiService)
		{
			if (AtlasRegistry.Current.ReadAtlasEntry(FeedbackAnsweredValueName) as string == bool.TrueString)
			{
				return;
			}

			var answer = uiService.Ask(UiStrings.FeedbackUtilities__Do_you_enjoy_working_with_ElsaTia〳Question〵.UiString(),
				UiStrings.FeedbackUtilities__A_quick_question〳Ellipsis〵.UiString(), MessageButtons.YesNoCancel);
			if (answer != MessageResult.Yes && answer != MessageResult.No)
			{
				return;
			}

			AtlasRegistry.Current.WriteAtlasEntry(FeedbackAnsweredValueName, bool.TrueString);
			bool likes = answer == MessageResult.Yes;
			UiString heading = likes ? UiStrings.FeedbackUtilities__That〳SglQuotClose〵s_great_to_hear〳Exclamation〵.UiString()
				: UiStrings.FeedbackUtilities__We〳SglQuotClose〵re_really_sorry_to_hear_that〳Exclamation〵.UiString();
			if (uiService.Ask(UiStrings.FeedbackUtilities__Would_you_like_to_provide_feedback〳Question〵.UiString(), heading, MessageButtons.YesNo) != MessageResult.Yes)
			{
				ITelemetry.TrackUserFeedback(string.Empty, likes);
				return;
			}

			var form = new SendFeedbackFormDialog(likes);
			if (uiService.ShowDialog(AtlasDialog.ContentDefinedDialog(form, heading)) == true)
			{
				ITelemetry.TrackUserFeedback(form.Text, form.Likes);
			}
		}
	}
}
