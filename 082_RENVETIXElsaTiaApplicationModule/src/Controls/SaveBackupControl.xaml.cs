using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    ///     Interaction logic for SaveBackupControl.xaml
    /// </summary>
    public partial class SaveBackupControl : UserControl
    {
        /// <summary>
        /// Backup view for a session; it only exposes Session for its XAML to bind to.
        /// </summary>
        public SaveBackupControl()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control, so Session is reached directly.
            DataContext = this;
        }

        public ProjectUiSession Session
        {
            get { return (ProjectUiSession) GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Session.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SessionProperty =
            DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(SaveBackupControl),
                new PropertyMetadata(null));
    }
}
