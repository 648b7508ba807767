/*
 * View model for the table chart. Setting Model recalculates the series through NewCalculation,
 * which resolves the stripe colors and hands them, the model and the type-keyed EntityColors to a
 * TableSeriesCalculation. Selection goes both ways: UpdateSelection dims every cell except the
 * selected one and publishes the matching model cell as SelectedCell, while SetItemSelection maps
 * a model cell back to its DataPoint. _ResetSelection is a one-shot request that UpdateSelection
 * applies and then clears.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

internal class TableViewModel : ChartViewModel
{
    private EntityTableModel.Cell _SelectedCell;
    public EntityTableModel.Cell SelectedCell
    {
        get => _SelectedCell;
            
        set
        {
            var changed = _SelectedCell != value;
            _SelectedCell = value;

            if (changed)
            {
                OnPropertyChanged(nameof(SelectedCell));
            }
        }
    }

    private EntityTableModel _Model;
    public EntityTableModel Model
    {
        get => _Model;
        set
        {
            // Recalculates before notifying, so listeners of Model already see the new series;
            // reassigning the same model does nothing.
            var changed = _Model != value;
            _Model = value;

            if (changed)
            {
                CalculateDataSeries();
                OnPropertyChanged(nameof(Model));
            }
        }
    }

    private bool _UseStackedData;
    /// <summary>
    /// Exposed as UseSubValues but stored in _UseStackedData; a change only raises a notification
    /// and triggers nothing else.
    /// </summary>
    public bool UseSubValues
    {
        get => _UseStackedData;
        set
        {
            var changed = _UseStackedData != value;
            _UseStackedData = value;

            if (changed)
            {
                OnPropertyChanged(nameof(UseSubValues));
            }
        }
    }

    private Dictionary<string, Color> _ArgumentColors;
    public Dictionary<string, Color> ArgumentColors
    {
        get => _ArgumentColors;
        set
        {
            var changed = _ArgumentColors != value;
            _ArgumentColors = value;

            if (changed)
            {
                OnPropertyChanged(nameof(ArgumentColors));
            }
        }
    }

    public Color BackgroundColor { get; set; }

    public Color AlternateBackgroundColor { get; set; }

    /// <summary>
    /// True gives BackgroundColor and false the alternate; callers flip the flag per row or bar to
    /// draw stripes.
    /// </summary>
    public Color GetBackgroundColor(bool even)
    {
        if (even)
        {
            return BackgroundColor;
        }
        else
        {
            return AlternateBackgroundColor;
        }
    }

    /// <summary>
    /// Theme resources are used only when both are found. If either is missing, both fall back to
    /// the fixed colors, so the pair never mixes sources.
    /// </summary>
    public void DetermineBackgroundColors()
    {
        if (Application.Current.TryFindResource("BarChartStripe.BackgroundColor") != null &&
            Application.Current.TryFindResource("BarChartStripe.AlternateBackgroundColor") != null)
        {
            BackgroundColor = (Color)Application.Current.FindResource("BarChartStripe.BackgroundColor");
            AlternateBackgroundColor = (Color)Application.Current.FindResource("BarChartStripe.AlternateBackgroundColor");
        }
        else
        {
            BackgroundColor = (Color)ColorConverter.ConvertFromString("#e7e7e7");
            AlternateBackgroundColor = (Color)ColorConverter.ConvertFromString("#f6f7f9");
        }

    }

    /// <summary>
    /// Passed by reference to every TableSeriesCalculation, which reads it for uncolored entities;
    /// filled once in the constructor.
    /// </summary>
    private readonly Dictionary<Type, Color> EntityColors = new();

    private void InitEntityColors()
    {
        EntityColors[typeof(Tag)] = "#349F18".ToColor();
        EntityColors[typeof(TagGroup)] = "#21670E".ToColor();

        EntityColors[typeof(Document)] = "#336BD7".ToColor();
        EntityColors[typeof(DocumentGroup)] = "#2651A3".ToColor();
    }

    /// <summary>
    /// Pending cell to select; the next UpdateSelection consumes it and clears it.
    /// </summary>
    public EntityTableModel.Cell _ResetSelection { get; set; }

    public TableViewModel()
    {
        InitEntityColors();
    }

    protected override DataSeriesCalculation NewCalculation()
    {
        // Re-reads the stripe colors for every new calculation, so resource changes take effect.
        DetermineBackgroundColors();
        return new TableSeriesCalculation(Model, EntityColors) { BackgroundColor = BackgroundColor, AlternateBackgroundColor = AlternateBackgroundColor };
    }

    protected override void UpdateSelection()
    {
        base.UpdateSelection();

        // A pending reset with a positive value takes precedence over the current SelectedItem;
        // zero-valued cells never count as a selection.
        if (_ResetSelection != null && _ResetSelection.Value > 0)
        {
            DataCell selectedPoint = null;
            foreach (var series in Series)
            {
                foreach (var dataPoint in series.Values)
                {
                    // Cells are matched by reference on row and column entity; the match gets full
                    // opacity and all others 0.3.
                    if (dataPoint is DataCell dataCell && _ResetSelection != null && ReferenceEquals(dataCell.RowEntity, _ResetSelection.RowEntity) && ReferenceEquals(dataCell.ColumnEntity, _ResetSelection.ColumnEntity))
                    {
                        dataPoint.Opacity = 1;
                        selectedPoint = dataCell;
                    }
                    else
                    {
                        dataPoint.Opacity = 0.3;
                    }
                }
            }

            // Cleared before SelectedItem is assigned, so the request is applied once even if no
            // cell matched.
            _ResetSelection = null;

            if (selectedPoint != null)
            {
                SelectedItem = selectedPoint;
            }
        }
        else
        {
            // Without a reset, a selected cell with a positive value is highlighted the same way,
            // and its model cell becomes SelectedCell.
            if (SelectedItem is DataCell cell && cell.Value > 0)
            {
                foreach (var series in Series)
                {
                    foreach (var dataPoint in series.Values)
                    {
                        if (dataPoint is DataCell dataCell && ReferenceEquals(dataCell.RowEntity, cell.RowEntity) && ReferenceEquals(dataCell.ColumnEntity, cell.ColumnEntity))
                        {
                            dataPoint.Opacity = 1;
                        }
                        else
                        {
                            dataPoint.Opacity = 0.3;
                        }
                    }
                }

                cell.Opacity = 1;
                var modelCell = Model.GetCell(cell.RowEntity, cell.ColumnEntity);
                SelectedCell = modelCell;
            }
            else
            {
                // Nothing usable is selected: all cells are undimmed and SelectedCell is cleared.
                foreach (var series in Series)
                {
                    foreach (var dataPoint in series.Values)
                    {
                        dataPoint.Opacity = 1;
                    }
                }

                SelectedCell = null;
            }
        }
    }

    internal override void SetItemSelection(object item)
    {
        base.SetItemSelection(item);

        if (item is EntityTableModel.Cell cell)
        {
            // Find related DataPoint
            foreach (var series in Series)
            {
                foreach (var dataPoint in series.Values)
                {
                    // && binds tighter than ||, so a data cell matches with row and column as
                    // given or swapped. For example, a model cell (A, B) also finds the data cell
                    // (B, A); the first match in iteration order wins.
                    if (ReferenceEquals(((DataCell)dataPoint).RowEntity, cell.RowEntity)
                        && ReferenceEquals(((DataCell)dataPoint).ColumnEntity, cell.ColumnEntity)
                        || ReferenceEquals(((DataCell)dataPoint).RowEntity, cell.ColumnEntity)
                        && ReferenceEquals(((DataCell)dataPoint).ColumnEntity, cell.RowEntity))
                    {
                        // Returning skips the reset below. Items that are not model cells, and
                        // model cells without a match, end with SelectedItem null.
                        SelectedItem = dataPoint;
                        return;
                    }
                }
            }
        }

        // ReSharper disable once RedundantAssignment
        SelectedItem = null;
    }
}
