/*
 * Code-behind for a two-column WPF list of opinion-mining items, plus a converter that sizes the
 * list by its item count. On load and on each resize, the width of each column is passed to the
 * OpinionMiningControlViewModel. A click in one column clears the other column's selection, then
 * asks the view model either to show matches or to clear the quotation reader. Scrolling either
 * column moves both columns to the same vertical offset, using scroll viewers that are looked up
 * in the visual tree once and then cached.
 */
using System;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    /// <summary>
    /// Interaction logic for OpinionMiningItemListControl.xaml
    /// </summary>
    public partial class OpinionMiningItemListControl : UserControl
    {
        private ScrollViewer _LeftScrollViewer;
        private ScrollViewer _RigthScrollViewer;

        public OpinionMiningItemListControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Looked up in the visual tree of LeftListViewColumn on first use and cached; while the
        /// lookup finds nothing, the field stays null and the search repeats on the next access.
        /// </summary>
        private ScrollViewer LeftScrollViewer
        {
            get
            {
                if (_LeftScrollViewer == null)
                {
                    _LeftScrollViewer = LeftListViewColumn.GetDescendantByType(typeof(ScrollViewer)) as ScrollViewer;
                }

                return _LeftScrollViewer;
            }
        }

        /// <summary>
        /// Uses the same lazy lookup and caching as LeftScrollViewer, applied to
        /// RightListViewColumn.
        /// </summary>
        private ScrollViewer RigthScrollViewer
        {
            get
            {
                if (_RigthScrollViewer == null)
                {
                    _RigthScrollViewer = RightListViewColumn.GetDescendantByType(typeof(ScrollViewer)) as ScrollViewer;
                }

                return _RigthScrollViewer;
            }
        }


        /// <summary>
        /// Each resize sends the column's new ActualWidth to the view model, which applies it to
        /// the left column's items; with no OpinionMiningControlViewModel as DataContext, nothing
        /// happens.
        /// </summary>
        private void LeftListViewColumn_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (DataContext is not OpinionMiningControlViewModel viewModel)
            {
                return;
            }

            viewModel.SetWidthInViewModelsInLeftColumn(LeftListViewColumn.ActualWidth);
        }

        private void RightListViewColumn_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (DataContext is not OpinionMiningControlViewModel viewModel)
            {
                return;
            }

            viewModel.SetWidthInViewModelsInRightColumn(RightListViewColumn.ActualWidth);
        }

        private void SetWidthOfChildViewModels(ListBox listBox)
        {
            double actualWidth = listBox.ActualWidth;

            foreach (object item in listBox.Items)
            {
                if (item is OpinionMiningViewModel viewModel)
                {
                    viewModel.Width = actualWidth;
                }
            }
        }

        /// <summary>
        /// Sets the widths of both columns once at load, so the items get a width even before any
        /// resize event.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is not OpinionMiningControlViewModel viewModel)
            {
                return;
            }

            viewModel.SetWidthInViewModelsInLeftColumn(LeftListViewColumn.ActualWidth);
            viewModel.SetWidthInViewModelsInRightColumn(RightListViewColumn.ActualWidth);
        }

        private void RightListViewColumn_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is not ListBox listBox)
            {
                return;
            }

            OpinionMiningControlViewModel viewModel = DataContext as OpinionMiningControlViewModel;
            OpinionMiningViewModel? miningControlViewModel = listBox.SelectedItem as OpinionMiningViewModel;
            // Clearing the other column's selection keeps at most one item selected across both
            // columns, so the matches shown belong to this column's item.
            LeftListViewColumn.SelectedIndex = -1;

            // When the list has no selected OpinionMiningViewModel, the quotation reader is
            // cleared instead of showing matches.
            if (miningControlViewModel == null)
            {
                viewModel!.ClearQuotationReader();
                return;
            }

            viewModel!.ShowMatches(miningControlViewModel);
        }

        private void LeftListViewColumn_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is not ListBox listBox)
            {
                return;
            }

            OpinionMiningControlViewModel viewModel = DataContext as OpinionMiningControlViewModel;
            OpinionMiningViewModel? miningControlViewModel = listBox.SelectedItem as OpinionMiningViewModel;
            // Mirrors the right-column handler: it deselects the right column before showing or
            // clearing matches for the left column's selection.
            RightListViewColumn.SelectedIndex = -1;

            if (miningControlViewModel == null)
            {
                viewModel!.ClearQuotationReader();
                return;
            }

            viewModel!.ShowMatches(miningControlViewModel);
        }

        private void Left_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Copies the left viewer's offset onto both viewers, so the two columns always stay at
            // the same vertical position whichever one moved.
            double verticalOffset = LeftScrollViewer.VerticalOffset;
            RigthScrollViewer.ScrollToVerticalOffset(verticalOffset);
            LeftScrollViewer.ScrollToVerticalOffset(verticalOffset);
        }

        private void Right_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Does the same synchronisation, driven from the right viewer's offset.
            double verticalOffset = RigthScrollViewer.VerticalOffset;
            RigthScrollViewer.ScrollToVerticalOffset(verticalOffset);
            LeftScrollViewer.ScrollToVerticalOffset(verticalOffset);
        }
    }

    /// <summary>
    /// Converter to set the height of the Quotations list in Opinion Mining
    /// </summary>
    class OpinionMiningItemListHeightConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Returns the item count times the per-item height passed as a string parameter; for
        /// example, value 4 with parameter "25" gives 100.0. A missing or non-string parameter
        /// gives 0, and value must be a boxed int or the cast throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string stringHeight = parameter as string;
            double totalCount = (int)value;
            double singleHeight = 0;
            if (stringHeight != null)
            {
                singleHeight = double.Parse(stringHeight);
            }

            return (double)totalCount * singleHeight;
        }

        /// <summary>
        /// Only one-way conversion is supported; converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
