/*
 * Shows a caller-supplied list of strings inside a dialog. The list is held in a dependency
 * property, and the control is its own DataContext, so the XAML can bind to ListItems directly.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Documents
{
    public partial class ExportFailureDialogContent : DialogContentUserControl
    {
        /// <summary>
        /// Leaves DataContext unset and ListItems null, so nothing bound to ListItems has data.
        /// </summary>
        public ExportFailureDialogContent()
        {
            this.InitializeComponent();
        }

        public ExportFailureDialogContent(List<string> items)
        {
            this.InitializeComponent();
            // DataContext is set before ListItems is assigned, but the dependency property's
            // change notification still refreshes any binding.
            this.DataContext = this;
            this.ListItems = items;
        }

        public static readonly DependencyProperty ListItemsProperty =
            DependencyProperty.Register("ListItems", typeof(List<string>), typeof(ExportFailureDialogContent), new PropertyMetadata(null));

        public List<string> ListItems
        {
            get { return (List<string>)GetValue(ListItemsProperty); }
            set { SetValue(ListItemsProperty, value); }
        }
    }

}
