/*
 * Shows a message box as an embedded dialog. The constructor fills in the text and caption, picks
 * an icon from resources by message type, shows only the buttons of the chosen button set and
 * picks a default button. On Loaded, the default button gets focus and a system sound for the type
 * plays. Each button handler stores its choice in Result and sets DialogResult to true, so callers
 * tell the choice apart by Result, which stays None unless a button handler runs.
 */
using System.Windows;

using RENVETIX.ElsaTia.Common;

using Image = System.Windows.Controls.Image;
using MediaImageSource = System.Windows.Media.ImageSource;
using TextBlock = System.Windows.Controls.TextBlock;
using Button = System.Windows.Controls.Button;

namespace RENVETIX.ElsaTia.UI.Internals
{
	public partial class MessageBoxEmbeddedDialog : EmbeddedDialog
	{
		/// <summary>
		/// Starts as None in the parameterized constructor and is set only by the click handlers.
		/// DialogResult is true for every button, Cancel included, so only this property tells the
		/// choices apart.
		/// </summary>
		public MessageResult Result { get; private set; }

		/// <summary>
		/// This constructor leaves Type, Result and DefaultButton at their defaults and hooks no
		/// Loaded handler, so it plays no sound and focuses nothing.
		/// </summary>
		public MessageBoxEmbeddedDialog()
		{
			InitializeComponent();
		}

		public MessageBoxEmbeddedDialog(UiString text, UiString caption, MessageType type, MessageButtons buttons, MessageResult defaultResult)
		{
			InitializeComponent();

			Type = type;
			Result = MessageResult.None;
			Text.Text    = text;
			Caption.Text = caption;

			// An empty caption is collapsed so it takes no layout space.
			if (string.IsNullOrEmpty(caption))
			{
				Caption.Visibility = Visibility.Collapsed;
			}
			else
			{
				Caption.Visibility = Visibility.Visible;
			}

			// Each known type looks up its icon by resource key from the Image element. None or an
			// unknown value collapses the image and clears its source.
			switch (type)
			{
			case MessageType.Information:
				Image.Visibility = Visibility.Visible;
				Image.Source = (MediaImageSource)Image.FindResource("Message_Information".NlsNeutral());
				break;
			case MessageType.Warning:
				Image.Visibility = Visibility.Visible;
				Image.Source = (MediaImageSource)Image.FindResource("Message_Warning".NlsNeutral());
				break;
			case MessageType.Question:
				Image.Visibility = Visibility.Visible;
				Image.Source = (MediaImageSource)Image.FindResource("Message_Question".NlsNeutral());
				break;
			case MessageType.Error:
				Image.Visibility = Visibility.Visible;
				Image.Source = (MediaImageSource)Image.FindResource("Message_Error".NlsNeutral());
				break;
			case MessageType.None:
			default:
				Image.Visibility = Visibility.Collapsed;
				Image.Source = null;
				break;
			}

			// By default the close button is shown and implicit cancel is allowed. Only YesNo,
			// which has no Cancel button, turns both off.
			AllowImplicitCancel = true;
			ShowCloseButton = true;

			// All four buttons start collapsed, so each case below only has to show its own
			// buttons.
			ButtonOk.Visibility     = Visibility.Collapsed;
			ButtonYes.Visibility    = Visibility.Collapsed;
			ButtonNo.Visibility     = Visibility.Collapsed;
			ButtonCancel.Visibility = Visibility.Collapsed;
			switch (buttons)
			{
			case MessageButtons.OKCancel:
				ButtonOk.Visibility = Visibility.Visible;
				ButtonCancel.Visibility = Visibility.Visible;
				break;
			case MessageButtons.YesNoCancel:
				ButtonYes.Visibility = Visibility.Visible;
				ButtonNo.Visibility = Visibility.Visible;
				ButtonCancel.Visibility = Visibility.Visible;
				break;
			case MessageButtons.YesNo:
				ButtonYes.Visibility = Visibility.Visible;
				ButtonNo.Visibility = Visibility.Visible;
				ShowCloseButton = false;
				AllowImplicitCancel = false;
				break;
			case MessageButtons.OK:
			default:
				ButtonOk.Visibility = Visibility.Visible;
				break;
			}

			DefaultButton = null;
			switch (defaultResult)
			{
			case MessageResult.OK:
				DefaultButton = ButtonOk;
				break;
			case MessageResult.Cancel:
				DefaultButton = ButtonCancel;
				break;
			case MessageResult.Yes:
				DefaultButton = ButtonYes;
				break;
			case MessageResult.No:
				DefaultButton = ButtonNo;
				break;
			case MessageResult.None:
			default:
				break;
			}
			// Fallback for a None default or one naming a hidden button. For example,
			// defaultResult Cancel with YesNo first picks ButtonCancel, which is collapsed, so
			// ButtonYes becomes the default instead.
			if ((DefaultButton == null) || (DefaultButton.Visibility != Visibility.Visible))
			{
				switch (buttons)
				{
				case MessageButtons.YesNoCancel:
				case MessageButtons.YesNo:
					DefaultButton = ButtonYes;
					break;
				case MessageButtons.OKCancel:
				case MessageButtons.OK:
				default:
					DefaultButton = ButtonOk;
					break;
				}
			}
			// IsDefault makes the button respond to Enter.
			if (DefaultButton != null) DefaultButton.IsDefault = true;

			Loaded += MessageBoxEmbeddedDialog_Loaded;
		}

		/// <summary>
		/// Focus is given here rather than in the constructor, where the button is not yet part of
		/// a loaded visual tree.
		/// </summary>
		private void MessageBoxEmbeddedDialog_Loaded(object sender, RoutedEventArgs e)
		{
			if (DefaultButton != null) DefaultButton.Focus();

			// Information plays Asterisk, Warning plays Exclamation, Question plays Question and
			// Error plays Hand. None plays nothing.
			switch (Type)
			{
			case MessageType.Information:
				System.Media.SystemSounds.Asterisk.Play();
				break;
			case MessageType.Warning:
				System.Media.SystemSounds.Exclamation.Play();
				break;
			case MessageType.Question:
				System.Media.SystemSounds.Question.Play();
				break;
			case MessageType.Error:
				System.Media.SystemSounds.Hand.Play();
				break;
			case MessageType.None:
			default:
				// Do nothing.
				break;
			}
		}

		private void ButtonOk_Click(object sender, RoutedEventArgs e)
		{
			Result = MessageResult.OK;
			DialogResult = true;
		}

		private void ButtonYes_Click(object sender, RoutedEventArgs e)
		{
			Result = MessageResult.Yes;
			DialogResult = true;
		}

		private void ButtonNo_Click(object sender, RoutedEventArgs e)
		{
			Result = MessageResult.No;
			DialogResult = true;
		}

		private void ButtonCancel_Click(object sender, RoutedEventArgs e)
		{
			Result = MessageResult.Cancel;
			DialogResult = true;
		}

		/// <summary>
		/// Diagnostic text: the base string, the caption and the message joined by hyphens.
		/// </summary>
		public override string ToString()
		{
			return base.ToString() + "-".NlsNeutral() + Caption.Text + "-".NlsNeutral() + Text.Text;
		}

		/// <summary>
		/// Set only by the parameterized constructor and read again on Loaded.
		/// </summary>
		private readonly Button DefaultButton;

		private readonly MessageType Type;
	}
}
