/*
 * Lets the user pick one of the project's location tables from a list and reports the choice
 * through SelectedTable. The constructor wraps each table in a TableEntryViewModel, whose
 * Description is the table's name, and exposes the array through the Tables dependency property,
 * with the dialog as its own DataContext. Selection changes keep SelectedTable and the Select
 * button in step, and the button, a double-click or Return closes the dialog with a true result.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AssociatedDocuments
{
    public partial class SelectTableDialog : EmbeddedDialog
    {
        public static readonly DependencyProperty TablesProperty =
             DependencyProperty.Register("Tables", typeof(TableEntryViewModel[]), typeof(SelectTableDialog), new PropertyMetadata(null));

        public ProjectUiSession Session { get; }

        TableEntryViewModel[] Tables
        {
            get { return (TableEntryViewModel[])GetValue(TablesProperty); }
            set { SetValue(TablesProperty, value); }
        }

        public LocationTable SelectedTable { get; private set; }


        public SelectTableDialog(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));

            Session = session;
            DataContext = this;

            this.InitializeComponent();

            Tables = session.Project.LocationTables
                .Select(table => new TableEntryViewModel(table))
                .ToArray();

            SelectedTable = null;
        }

        private void Validate()
        {
            // The Select button is enabled once any table has been chosen.
            SelectButton.IsEnabled = (SelectedTable != null);
        }

        private void TableList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tableInfo = TableList.SelectedItem as TableEntryViewModel;
            if (tableInfo != null)
            {
                // Clearing the selection leaves SelectedTable at its previous value; only a newly
                // selected entry replaces it.
                SelectedTable = tableInfo.Table;
            }

            Validate();
        }

        private void SelectButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void TableList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click confirms even if no entry was ever selected, which leaves
            // SelectedTable null for the caller to check.
            DialogResult = true;
        }

        private void TableList_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return confirms only after a table has been chosen; marking the key handled stops
            // the press from reaching other handlers.
            if ((SelectedTable != null) && (e.Key == Key.Return))
            {
                e.Handled = true;

                DialogResult = true;
            }
        }


        private class TableEntryViewModel
        {
            public LocationTable Table;

            public TableEntryViewModel(LocationTable table)
            {
                Table = table;
            }

            public string Description => Table.Name;
        }
    }
}
