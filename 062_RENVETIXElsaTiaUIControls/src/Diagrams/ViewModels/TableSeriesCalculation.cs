/*
 * Turns an EntityTableModel into one series of DataCells laid out row by row. Rows follow the
 * model's ColumnEntities sorted by name. Each row emits one cell per entity from model[rowEntity],
 * also sorted by name, holding the value of model[columnEntity, rowEntity]. A trailing zero-valued
 * cell for the row entity itself follows and carries the series. Cell colors come from the
 * entity's own color or, for uncolored entities, from the type-keyed EntityColors passed in;
 * Arguments lists every cell's argument in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

internal class TableSeriesCalculation : DataSeriesCalculation
{
    private readonly EntityTableModel Model;

    /// <summary>
    /// Fallback colors keyed by entity type, looked up for entities that have no ColorDefinition.
    /// </summary>
    private readonly Dictionary<Type, Color> EntityColors;

    public TableSeriesCalculation(EntityTableModel model, Dictionary<Type, Color> entityColors)
    {
        Model = model;
        EntityColors = entityColors;
    }

    /// <summary>
    /// Maps a folder to the entity type its color is looked up under: document folders use
    /// Document, code folders use Tag, and all others use Folder.
    /// </summary>
    private static Type GetEntityTypeForFolder(Folder folder)
    {


        Type res;
        switch (folder.ContentType)
        {
            case EntityType.Document:
                res = typeof(Document);
                break;
            case EntityType.Code:

                res = typeof(Tag);

                break;
            default:

                res = typeof(Folder);

                break;
        }

        return res;
    }

    public override void CalculateSeries(Predicate<object> filter = null)
    {
        if (Model == null)
        {
            return;
        }

        var series = new DataSeries { Values = new System.Collections.ObjectModel.ObservableCollection<DataPoint>() };

        var rows = new List<DataCell>();
        var model = Model;
        DetermineBackgroundColors();

        var stripe = false;
        var backgroundColor = true;
        foreach (var rowEntity in model.ColumnEntities.OrderBy(e => e.Name))
        {
            var zeroCellColor = rowEntity.ToColor();

            // Tags and code folders keep their ToColor result. Other uncolored entities take their
            // color from EntityColors, with folders keyed by their content type.
            if (rowEntity.ColorDefinition == null && rowEntity is not Tag)
            {
                if (rowEntity is not Folder folder || folder.ContentType != EntityType.Code)
                {
                    var entityType = (rowEntity is Folder rowFolder) ? GetEntityTypeForFolder(rowFolder) : rowEntity.GetType();
                    zeroCellColor = EntityColors[entityType];
                }
            }

            var greaterName = rowEntity.Name;

            var columns = model[rowEntity].OrderBy(e => e.Name);

            foreach (var columnEntity in columns)
            {
                var color = columnEntity.ToColor();
                var backGround = color;

                if (columnEntity.ColorDefinition == null && columnEntity is not Tag)
                {
                    if (columnEntity is not Folder folder || folder.ContentType != EntityType.Code)
                    {
                        var entityType = (columnEntity is Folder columnFolder) ? GetEntityTypeForFolder(columnFolder) : columnEntity.GetType();
                        backGround = EntityColors[entityType];
                    }
                }

                var cell = model[columnEntity, rowEntity];
                // Row and column names are concatenated; for example, row "Alpha" and column
                // "Beta" give "AlphaBeta".
                var argument = greaterName + columnEntity.Name;
                var dataCell = new DataCell(columnEntity.Name, backGround, columnEntity, argument, rowEntity, false, stripe, GetBackgroundColor(backgroundColor), cell.Value)
                {
                    HasColor = columnEntity.ColorDefinition != null
                };
                rows.Add(dataCell);

                CancellationToken.ThrowIfCancellationRequested();
            }

            // Trailing row cell: it has an empty name and value 0, its argument is the row name
            // alone, and it holds a reference to the series being built.
            var addCell = new DataCell(string.Empty, zeroCellColor, rowEntity, greaterName, rowEntity, true, stripe, GetBackgroundColor(backgroundColor), 0)
            {
                Entity = rowEntity,
                Series = series,
            };

            rows.Add(addCell);

            // Both flags flip once per row, so every cell of a row shares one stripe and one
            // background.
            if (backgroundColor == false)
            {
                backgroundColor = true;
            }
            else
            {
                backgroundColor = false;
            }

            stripe = !stripe;
        }

        // Replaces the empty collection created above, so the series receives all rows at once.
        series.Values = new System.Collections.ObjectModel.ObservableCollection<DataPoint>(rows);

        Series.Add(series);
        Arguments = rows.Select(each => each.Argument).ToList();
        // The OrDefault calls keep an empty model from throwing; the range is then null.
        FirstVisibleArgument = Arguments.FirstOrDefault();
        LastVisibleArgument = Arguments.LastOrDefault();
    }
}
