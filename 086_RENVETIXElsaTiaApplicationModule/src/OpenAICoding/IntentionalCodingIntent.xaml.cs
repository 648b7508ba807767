/*
 * Intent-entry view that moves keyboard focus to IntentionTextBox once it loads, so the user can
 * type straight away.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class IntentionalCodingIntent : UserControl
    {
        public IntentionalCodingIntent()
        {
            InitializeComponent();
            Loaded += IntentionalCodingIntent_Loaded;
        }

        private void IntentionalCodingIntent_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is set on Loaded because the box cannot take focus before it is in the visual
            // tree.
            IntentionTextBox.Focus();
        }
    }
}
