using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Interaction logic for WordListView.xaml
    /// </summary>
    public partial class WordListView : UserControl, IItemWithHelp
    {
        /// <summary>
        /// This observable application setting defines whether the used open a word in a new code manager
        /// or if it is sufficient to move it into the foreground
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new System.Guid("{8520D6DB-E405-4680-A8B3-87788DA87C47}".NlsNeutral())));

        public ScopeListControlViewModel ScopeViewModel { get; private set; }

        /// <summary>
        /// Contructor
        /// </summary>
        public WordListView()
        {
            InitializeComponent();
        }
     
        /// <summary>
        /// Assigns the event event handler to the control when the control is loaded
        /// Creates the observable collection and filter it accouring to the data filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WordListView_Loaded(object sender,RoutedEventArgs e)
        {
            if (this.DataContext is WordListViewModel viewModel)
            {
                // The view model receives the view so it can attach its data to this grid once the
                // view is loaded.
                viewModel.SetupWordList(this);
            }

            var theme = ColorThemeManager.Current;
            RowSpacing = theme.LineSpacing;
            RowLineHeight = theme.LineHeight;
            // Weak event handlers let the theme manager change row sizes without holding this view
            // alive after it is unloaded.
            PropertyChangedEventManager.AddHandler(theme, LineHeightChanged, nameof(ColorThemeManager.LineHeight));
            PropertyChangedEventManager.AddHandler(theme, LineSpacingChanged, nameof(ColorThemeManager.LineSpacing));
        }

        /// <summary>
        /// Line hight for the data grid
        /// </summary>
        public double RowLineHeight
        {
            get => (double)GetValue(RowLineHeightProperty);
            set => SetValue(RowLineHeightProperty, value);
        }

        /// <summary>
        /// These property allows the selection highlighting to span over two lines which is important
        /// for zoomes out and in state
        /// </summary>
        public Thickness RowSpacing
        {
            get => (Thickness)GetValue(RowSpacingProperty);
            set => SetValue(RowSpacingProperty,value);
        }

        /// <summary>
        /// Dependency Property for Row Height
        /// </summary>
        public static readonly DependencyProperty RowLineHeightProperty = 
                        DependencyProperty.Register("RowLineHeight", typeof(double), typeof(WordListView), new PropertyMetadata(26.0));
        
        /// <summary>
        /// Dependency Property for RowSpacing
        /// </summary>
        public static readonly DependencyProperty RowSpacingProperty = 
                        DependencyProperty.Register(nameof(RowSpacing), typeof(Thickness), typeof(WordListView));

        /// <summary>
        /// Create the columns on the fly 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateColumns(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            //Create the columns and hide the ones corresponding to the options in the setting grid
            if (this.DataContext is WordListViewModel viewModel)
            { 
                viewModel.CreateColumns(e);
            }
        }

        /// <summary>
        /// DataGrid Selection handler. Collect all the seleted items on the data grid in the words list that is passed to the viewmodel that handle the list update
        /// and broadcasting the list change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each selected item is assumed to be a DataRowView; any other item type throws here.
            if (!(sender is DataGrid grid))
                return;

            List<string> words = new List<string>();

            //Extract words from the collected selection
            foreach (object item in grid.SelectedItems)
            {
                object[] row = (item as DataRowView).Row.ItemArray;

                // The first column holds the word; empty rows are skipped.
                if (0 != row.Length) { words.Add(row[0].ToString()); }
            }

            if (this.DataContext is WordListViewModel viewModel) { viewModel.DataGid_SelectionChanged(words); }
            }
        
        /// <summary>
        /// Handles the mouse double click event. The event is forwarded to the viewmodel after extracting the proper string.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_DoubleClicked(object sender, MouseButtonEventArgs e)
        {      
            if (!(sender is DataGrid grid))
                return;

            if (0 == grid.SelectedItems.Count)
                return;

            //Extract the string from the selected item
            DataRowView rowView = grid.SelectedItems[0] as DataRowView;
            // Only the first selected item is used, so a double-click with a multi-selection opens
            // one word.
            if (null == rowView) { return; }

            object[] item = rowView.Row.ItemArray;
            if (0 == item.Length)
                return;

            if (!(item[0] is string word))
                return;

            if (this.DataContext is WordListViewModel viewModel) { viewModel.Item_DoubleClicked(word); }
        }

        /// <summary>
        /// Invoke the context menu and focus the item under the mouse pointer
        /// Indicates to the viewmodel to creates the content menu on demand 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WordList_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            //Extract the sender as a DataGrid object...and return if it is not convertible..
            //        
            if (!(sender is DataGrid grid))
                return;

            // Detect information about the mouse position
            HitTestResult result = VisualTreeHelper.HitTest(sender as Visual, e.GetPosition(sender as IInputElement));
            if (result == null)
                return;

            DependencyObject handledrow = result.VisualHit;

            //Verify that the mouse is on a row, i.e. the parent is a DataGridRow element
            while (handledrow != null && !(handledrow is DataGridRow))
                handledrow = VisualTreeHelper.GetParent(handledrow);

            if (handledrow == null)
                return;

            // Sender is DataGrid, hit test visual is DataGridRow - get a word from its data row content
            if (!(handledrow is DataGridRow dataRow))
                return;

            if (!(dataRow.Item is DataRowView rowView))
                return;

            string word = rowView.Row.ItemArray[0] as string;
            if (word == null && 0 == grid.SelectedItems.Count)
                return;

            //Verify that if the mouse is over the group selected, otherwise the goinfo will be to select the row under the mouse
            List<string> items = this.SelectedWords(grid);
            // Right-clicking inside an existing selection keeps it, so the context menu acts on
            // all selected words; otherwise the selection moves to the clicked row.
            if ( 0 ==items.Count || !items.Contains(word))
            {
                grid.SelectedItems.Clear();
                grid.SelectedItems.Add(rowView);
            }

            //Pass the focus records to the viewmodel
            //Have to do this only for the contextmenu 
            if (this.DataContext is WordListViewModel viewModel)
            { 
                
                // The view model builds the menu on every right-click, so its entries reflect the
                // current selection.
                viewModel.CreateContextMenu().IsOpen = true;
                // Marked handled so that no default context menu opens on top of this one.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Extract selected items from the grid.
        /// The result is a collection of strings.
        /// </summary>
        /// <param name="grid">Data grid control</param>
        /// <returns></returns>
        private List<string> SelectedWords(DataGrid grid)
        {
            List<string> words = new List<string>();
            //Extract words from the collected selection
            foreach (object item in grid.SelectedItems)
            {
                object[] row = (item as DataRowView).Row.ItemArray;

                if (0 != row.Length) { words.Add(row[0].ToString()); }
            }
            return words;
        }
        /// <summary>
        /// Create a tool tip for each row in the list and add the tool tip to the loaded row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Row_Loading(object sender, DataGridRowEventArgs e)
        {
            if (!(this.DataContext is WordListViewModel viewModel))
                return;

            var toolTip = new ToolTip();
            if (null != e.Row)
            {
                if (e.Row.DataContext is DataRowView rowView)
                {
                    // Looks up the column named "word"; rows without a string there get no
                    // tooltip.
                    if (rowView["word"] is string word)
                    {
                        // A transparent frame shows only the content supplied by the view model.
                        toolTip.Background = Brushes.Transparent;
                        toolTip.BorderBrush = Brushes.Transparent;
                        toolTip.BorderThickness = new Thickness(0);
                        toolTip.Content = viewModel.GetToolTip(word);
                        e.Row.ToolTip = toolTip;
                    }
                }
            }

        }

        /// <summary>
        /// Handle the copy command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyToClipboard_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            if (!(this.DataContext is WordListViewModel viewModel))
                return;

            viewModel.CopyToClipboard();
        }

        /// <summary>
        /// Handler for line spacing change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LineSpacingChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // adjust row heights
            RowSpacing = ColorThemeManager.Current.LineSpacing;
        }

        /// <summary>
        /// Handler for line height change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LineHeightChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // adjust row heights
            RowLineHeight = ColorThemeManager.Current.LineHeight;
        }

        #region IItemWithHelp Members
        public string GetHelpTopic()
        {
            // Reports the help topic for this view.
            return HelpIdHelper.WordListId;
        }
        #endregion
    }
}
