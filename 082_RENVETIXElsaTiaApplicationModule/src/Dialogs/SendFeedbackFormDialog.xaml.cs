/*
 * Shows a feedback prompt chosen by the like flag passed to the constructor, and exposes that flag
 * and the typed text to whoever hosts the dialog.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	public enum FeedbackType
	{
		Problem,
		Suggestion
	}

	public partial class SendFeedbackFormDialog : DialogContentUserControl
	{
		public bool Likes { get; private set; }

		public string Text => FeedbackText.Text;

		public SendFeedbackFormDialog(bool like)
		{
			InitializeComponent();
			SetControls(like);
		}

		/// <summary>
		/// Passes true unconditionally, so the accept button never depends on what was typed.
		/// </summary>
		public override void EnableDisableButtons()
		{
			EnableDisableAcceptButton(true);
		}

		private void SetControls(bool like)
		{
			Likes = like;

			txtFeedbackHeader.Text = like ? UiStrings.SendFeedbackFormDialog__Is_there_anything_else_you_would_like_to_tell.UiString() :
			UiStrings.SendFeedbackFormDialog__Please_let_us_know_what_we_can_improve〳Colon〵.UiString();

			// Sets both logical and keyboard focus on the text box so typing starts there without
			// a click.
			FeedbackText.Focus();
			Keyboard.Focus(FeedbackText);
		}
	}
}
