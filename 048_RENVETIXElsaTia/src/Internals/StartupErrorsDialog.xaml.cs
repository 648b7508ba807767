/*
 * Window that lists startup validation errors through a bindable Errors property and reports a
 * true dialog result from its button handler.
 */
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking;
using RENVETIX.ElsaTia.UI.Framework;

namespace RENVETIX.ElsaTia.Internals
{
    /// <summary>
    /// Interaction logic for StartupErrorsDialog.xaml
    /// </summary>
    public partial class StartupErrorsDialog : IndependentWindow
    {
        /// <summary>
        /// Registered as a dependency property with a null default so XAML bindings see changes to
        /// Errors. The wrapper below only calls GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty ErrorsProperty = DependencyProperty.Register(
            "Errors", typeof(IEnumerable<ValidationError>), typeof(StartupErrorsDialog), new PropertyMetadata(null));

        public IEnumerable<ValidationError> Errors
        {
            get { return (IEnumerable<ValidationError>)GetValue(ErrorsProperty); }
            set { SetValue(ErrorsProperty, value); }
        }

        public StartupErrorsDialog()
        {
            // Errors is filled before InitializeComponent, so bindings already have the list when
            // the XAML loads.
            Errors = new ValidationError[]
            {
                new IncompatibleLocalLibraryVersionError(),
                new InvalidLibraryDirectoryStructureError(),
                new IncompatibleLocalLibraryVersionError(),
                new InvalidLibraryDirectoryStructureError(),
                new LibraryPathNotFoundError("C:\\Temp\\SampleLibrary"),
            };

            // The window is its own data context, so XAML bindings resolve Errors against this
            // instance.
            DataContext = this;
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Gives a true dialog result to the code that opened this dialog.
            DialogResult = true;
        }
    }
}
