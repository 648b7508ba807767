using RENVETIX.ElsaTia.ApplicationModules.Common.Properties;
using RENVETIX.ElsaTia.UI.Controls;

using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for TelemetryConsentControl.xaml
    /// </summary>
    public partial class TelemetryConsentControl : DialogContentUserControl
    {
        /// <summary>
        /// Shows the telemetry consent text from the module's resources.
        /// </summary>
        public TelemetryConsentControl()
        {
            // Set before InitializeComponent and before the data context, so the first binding
            // pass already reads the text instead of the empty default.
            ConsentText = Properties.Resources.TelemetryConsent;
            DataContext = this;
            InitializeComponent();
        }


        public string ConsentText
        {
            get { return (string)GetValue(ConsentTextProperty); }
            set { SetValue(ConsentTextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ConsentText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ConsentTextProperty =
            DependencyProperty.Register("ConsentText", typeof(string), typeof(TelemetryConsentControl), new PropertyMetadata(string.Empty));



    }
}
