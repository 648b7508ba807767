/*
 * Shows the leading part of a DataTable as a WPF grid of bordered text cells, sized to fill the
 * space the control is measured in. ShowTable stores the table and resets the built counts, which
 * makes the next measure pass rebuild. Each measure pass asks SurveyPreviewRegion how many columns
 * and rows fit. PART_Table's definitions and cells are recreated only when those counts change.
 * Grid row 0 holds the column headers, and data row i goes into grid row i + 1. The shared state
 * is _table plus the two built counts, where -1 means nothing is built.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    public partial class SurveyTablePreviewControl : UserControl
    {
        /// <summary>
        /// Brushes and fonts are bound by resource key through SetResourceReference, so cells
        /// follow later resource changes.
        /// </summary>
        private const string DefaultBackgroundBrushKey = "DefaultBackgroundBrush";
        private const string GridLineBrushKey = "GenericBorderAndSplitterBrush";
        private const string HeaderBackgroundBrushKey = "SurveyHeaderBackground";
        private const string TextBrushKey = "InformationTextBrush";
        private const string CellFontFamilyKey = "DefaultFontFamily";
        private const string HeaderFontFamilyKey = "InfoMessageFontFamily";
        private const double GridLineThickness = 1;

        private DataTable _table;
        /// <summary>
        /// -1 separates "nothing built" from a built grid that has zero data rows and only headers.
        /// </summary>
        private int _builtColumnCount = -1;
        private int _builtRowCount = -1;

        public SurveyTablePreviewControl()
        {
            InitializeComponent();
        }

        internal void ShowTable(DataTable table)
        {
            _table = table;

            if (table is null)
            {
                Clear();
            }
            else
            {
                // Resetting the counts forces a rebuild even when the new table yields the same
                // counts as the old one.
                _builtColumnCount = -1;
                _builtRowCount = -1;
                InvalidateMeasure();
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // Cells are built before the base measure, so the grid's new children are included in
            // this same pass.
            BuildForConstraint(AvailableSize(constraint));
            return base.MeasureOverride(constraint);
        }

        private Size AvailableSize(Size constraint)
        {
            // An unbounded constraint falls back to the current actual size. Before the first
            // layout that size is 0, which SurveyPreviewRegion replaces with 150 wide and 200
            // high.
            double width = double.IsInfinity(constraint.Width) ? ActualWidth : constraint.Width;
            double height = double.IsInfinity(constraint.Height) ? ActualHeight : constraint.Height;

            return new Size(width < 0 || double.IsNaN(width) ? 0 : width,
                            height < 0 || double.IsNaN(height) ? 0 : height);
        }

        private void BuildForConstraint(Size constraint)
        {
            if (_table is null)
                return;

            // Row height is measured from sample text, so the number of rows follows the font the
            // resources actually supply.
            double minimumRowHeight = MeasureMinimumRowHeight();
            SurveyPreviewRegion region =
                SurveyPreviewRegion.Compute(constraint, _table.Columns.Count, _table.DefaultView.Count, minimumRowHeight);

            if (region.IsEmpty)
            {
                // Clearing happens only when something is built; otherwise the grid is already
                // empty.
                if (_builtColumnCount >= 0)
                    Clear();

                return;
            }

            // Matching counts keep the existing cells, so repeated measure passes at a similar
            // size do not rebuild.
            if (region.ColumnCount == _builtColumnCount && region.RowCount == _builtRowCount)
                return;

            Build(region);
            _builtColumnCount = region.ColumnCount;
            _builtRowCount = region.RowCount;
        }

        private void Clear()
        {
            PART_Table.Children.Clear();
            PART_Table.ColumnDefinitions.Clear();
            PART_Table.RowDefinitions.Clear();
            _builtColumnCount = -1;
            _builtRowCount = -1;
        }

        private void Build(SurveyPreviewRegion region)
        {
            Clear();

            for (int columnIndex = 0; columnIndex < region.ColumnCount; columnIndex++)
            {
                PART_Table.ColumnDefinitions.Add(
                    new ColumnDefinition { Width = new GridLength(SurveyPreviewRegion.ColumnWidth) });
            }

            // Auto row heights let wrapped text grow a row past the measured minimum, so fewer
            // rows than computed may be visible.
            PART_Table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            for (int rowIndex = 0; rowIndex < region.RowCount; rowIndex++)
            {
                PART_Table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            for (int columnIndex = 0; columnIndex < region.ColumnCount; columnIndex++)
            {
                DataColumn dataColumn = _table.Columns[columnIndex];
                AddCell(BuildHeaderCell(dataColumn.ColumnName), 0, columnIndex, isHeader: true);
            }

            // The culture comes from the control's Language property and is used to format cell
            // values.
            CultureInfo culture = Language.GetSpecificCulture();

            for (int rowIndex = 0; rowIndex < region.RowCount; rowIndex++)
            {
                // Rows come from DefaultView, so its sort and filter decide which rows appear
                // first.
                DataRowView rowView = _table.DefaultView[rowIndex];

                for (int columnIndex = 0; columnIndex < region.ColumnCount; columnIndex++)
                {
                    DataColumn dataColumn = _table.Columns[columnIndex];
                    AddCell(BuildDataCell(rowView, dataColumn, culture), rowIndex + 1, columnIndex, isHeader: false);
                }
            }
        }

        private void AddCell(FrameworkElement content, int row, int column, bool isHeader)
        {
            // A left line is drawn only from the second column on, and a top line only on data
            // rows, so neighbouring cells share single lines. For example, the cell at row 2,
            // column 0 gets the thickness (0, 1, 0, 0).
            Border border = new Border
            {
                Child = content,
                BorderThickness = new Thickness(column > 0 ? GridLineThickness : 0, isHeader ? 0 : GridLineThickness, 0, 0)
            };

            border.SetResourceReference(Border.BorderBrushProperty, GridLineBrushKey);
            border.SetResourceReference(Border.BackgroundProperty, isHeader ? HeaderBackgroundBrushKey : DefaultBackgroundBrushKey);

            Grid.SetRow(border, row);
            Grid.SetColumn(border, column);
            PART_Table.Children.Add(border);
        }

        private TextBlock BuildHeaderCell(string questionName)
        {
            TextBlock textBlock = NewText(questionName, SurveyPreviewRegion.HeaderPadding);
            textBlock.FontWeight = FontWeights.SemiBold;
            textBlock.SetResourceReference(TextBlock.FontFamilyProperty, HeaderFontFamilyKey);
            return textBlock;
        }

        private TextBlock BuildDataCell(DataRowView rowView, DataColumn dataColumn, CultureInfo culture)
        {
            object value = SurveyColumnValueConverter.Default.Convert(rowView, typeof(string), dataColumn.ColumnName, culture);
            // A converted value that is not a string becomes null, which shows as an empty cell.
            TextBlock textBlock = NewText(value as string, new Thickness(SurveyPreviewRegion.CellPadding));
            textBlock.SetResourceReference(TextBlock.FontFamilyProperty, CellFontFamilyKey);
            return textBlock;
        }

        private static TextBlock NewText(string content, Thickness padding)
        {
            TextBlock textBlock = new TextBlock
            {
                Text = content,
                TextWrapping = TextWrapping.Wrap,
                FontSize = SurveyPreviewRegion.FontSize,
                Padding = padding,
                VerticalAlignment = VerticalAlignment.Top
            };

            textBlock.SetResourceReference(TextBlock.ForegroundProperty, TextBrushKey);
            return textBlock;
        }

        private double MeasureMinimumRowHeight()
        {
            // "Ag" has both an ascender and a descender, so the measured height covers a full
            // line.
            TextBlock sample = NewText("Ag", new Thickness(SurveyPreviewRegion.CellPadding));
            sample.SetResourceReference(TextBlock.FontFamilyProperty, CellFontFamilyKey);

            // Measuring at the cell's text width with unbounded height gives one line's height
            // plus the cell padding.
            sample.Measure(new Size(SurveyPreviewRegion.CellTextWidth, double.PositiveInfinity));
            return sample.DesiredSize.Height;
        }
    }
}
