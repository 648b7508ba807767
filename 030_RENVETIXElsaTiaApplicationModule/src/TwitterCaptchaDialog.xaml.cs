/*
 * Code-behind for the PIN dialog. The accept button is enabled only while the text box holds text,
 * and either Return or the button accepts. Accepting stores the text as TwitterPin when it is
 * non-empty and closes the dialog with a true result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI;


namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    public partial class TwitterCaptchaDialog : EmbeddedDialog
    {
        public TwitterCaptchaDialog()
        {
            InitializeComponent();
        }

        public string TwitterPin { get; private set; }
     
        private void CharacterEntered(object sender, KeyEventArgs e)
        {
            // Return is handled before the button state is updated and accepts even when the
            // button is disabled.
            if (e.Key == Key.Return)
            {
                CaptchaAccepted();
                return;
            }

            AcceptButton.IsEnabled = Pin.Text.Length > 0;
        }

        private void CreateButton_Click(object sender, RoutedEventArgs e)
        {
            CaptchaAccepted();
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            AcceptButton.IsEnabled = Pin.Text.Length > 0;
        }

        private void CaptchaAccepted()
        {
            // With an empty box the dialog still closes as accepted, but TwitterPin stays null.
            if (Pin.Text.Length > 0)
            {
                TwitterPin = Pin.Text;
            }

            DialogResult = true;
        }
    }
}
