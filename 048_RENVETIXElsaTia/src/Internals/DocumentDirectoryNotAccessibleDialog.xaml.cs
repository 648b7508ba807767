/*
 * Dialog that shows a documents-folder warning and uses the warning itself as its binding source.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.Internals
{
    /// <summary>
    /// Interaction logic for DocumentDirectoryNotAccessibleDialog.xaml
    /// </summary>
    public partial class DocumentDirectoryNotAccessibleDialog : DialogContentUserControl
    {
        public DocumentDirectoryNotAccessibleDialog(DocumentsFolderWarning warning)
        {
            // The DataContext is set before InitializeComponent, so the XAML bindings resolve
            // against the warning from the first load.
            DataContext = warning;
            InitializeComponent();
        }
    }
}
