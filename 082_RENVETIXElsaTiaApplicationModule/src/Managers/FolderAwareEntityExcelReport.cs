/*
 * Exports entities to a worksheet whose name column is replaced by an indented folder tree: each
 * folder and each entity gets its own row, placed under its parent folder. WriteTableHeader must
 * run before WriteData. WriteTableHeader looks up the name column, builds the Rows list and
 * MaxColumnCount through CreateEntityColumns, and takes the name column out of Columns. WriteData
 * then walks Rows and writes each row's name cells and remaining columns. Without a name column,
 * both steps fall back to the base report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers;

public class FolderAwareEntityExcelReport : EntityExcelReport
{
    /// <summary>
    /// Filled by CreateEntityColumns in display order: each folder is followed by its subfolders
    /// and then its own entities, and root entities come last.
    /// </summary>
    private List<FolderAwareEntityNameDefinition> Rows;
    /// <summary>
    /// Depth of the deepest path in Rows, which is the number of cells every row uses for its name.
    /// </summary>
    private int MaxColumnCount;
    /// <summary>
    /// Stays null when no column is named "Name"; both overrides test it to decide whether to use
    /// the base behaviour.
    /// </summary>
    private ExcelExportColumnDefinition NameColumn;
    private readonly Folder RootFolder;

    public FolderAwareEntityExcelReport(IReadOnlyCollection<Entity> entities, ExcelExportMetaData metaData,
        List<ExcelExportColumnDefinition> columns, string reportName, string filename, Folder rootFolder) : base(
        entities, metaData, columns, reportName, filename)
    {
        RootFolder = rootFolder;
        Entities = entities.OrderBy(e => e.Name).ToArray();
    }

    /// <summary>
    /// The name header cell spans MaxColumnCount columns, so that it sits above the per-level name
    /// cells that WriteEntityName writes in each data row.
    /// </summary>
    protected override void WriteTableHeader(WorkSheet worksheet)
    {
        NameColumn = Columns.FirstOrDefault(d => d.Name.Equals("Name".NlsNeutral()));
        if (NameColumn == null)
        {
            base.WriteTableHeader(worksheet);
            return;
        }

        // Has to run before the removal below and before WriteData, because it fills Rows and
        // MaxColumnCount and WriteData relies on both.
        CreateEntityColumns();
        // Taking the name column out of Columns keeps it out of the header loop below and out of
        // both cell loops in WriteData.
        Columns.Remove(NameColumn);
        Row headerRow = worksheet.NewFrozenRow();
        Cell nameCell = headerRow.NewCell(NameColumn.DisplayName);
        nameCell.HorizontalAlignment = HorizontalAlignment.Left;
        nameCell.VerticalAlignment = VerticalAlignment.Center;
        nameCell.ColumnSpan = MaxColumnCount;
        nameCell.Bold = true;
        nameCell.WriteData();
        foreach (ExcelExportColumnDefinition column in Columns)
        {
            HorizontalAlignment alignment = HorizontalAlignment.Left;
            // Orientation maps to alignment as Right to right and Center to center; any other
            // value stays left.
            if (column.Orientation == Internal.HorizontalOrientation.Right)
            {
                alignment = HorizontalAlignment.Right;
            }
            else if (column.Orientation == Internal.HorizontalOrientation.Center)
            {
                alignment = HorizontalAlignment.Center;
            }
            headerRow.AddBoldCell(column.DisplayName, (int)Math.Round(column.Width), alignment);
        }
        headerRow.WriteData();
    }

    protected override void WriteData(IReadOnlyCollection<Entity> entities, WorkSheet worksheet, IWorkClient client)
    {
        if (NameColumn == null)
        {
            base.WriteData(entities, worksheet, client);
            return;
        }

        foreach (FolderAwareEntityNameDefinition nameDefinition in Rows)
        {
            // On cancel, the rows written so far stay and no further rows are added.
            if (client.IsCanceled)
            {
                Canceled = true;
                return;
            }

            string entityName = nameDefinition.Entity?.Name ?? nameDefinition.Folder?.Name ?? string.Empty;
            client.StatusText = (UiString)string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Export__0_.UiString(), entityName);

            Row dataRow = CurrentWorkSheet.NewRow();
            WriteEntityName(dataRow, nameDefinition);

            // Folder rows have no entity, so they get one empty cell per column, at that column's
            // width.
            if (nameDefinition.Entity != null)
            {
                foreach (ExcelExportColumnDefinition column in Columns)
                {
                    WriteCellData(nameDefinition.Entity, dataRow, column, Colors.Black);
                }
            }
            else
            {
                foreach (ExcelExportColumnDefinition column in Columns)
                {
                    dataRow.AddCell(string.Empty, (int)Math.Round(column.Width));
                }
            }
            dataRow.WriteData();
        }
    }

    /// <summary>
    /// Entities with no folder or in RootFolder are collected as root entries; all others are
    /// grouped by their folder. The folder tree is then walked from RootFolder's subfolders in name
    /// order. An entity only gets a row if its folder is reached on that walk. Example: folder A
    /// holds folder B, which holds entity x, and entity y sits in the root. The rows are [A],
    /// [A,B], [A,B,x], [y], and MaxColumnCount is 3.
    /// </summary>
    private void CreateEntityColumns()
    {
        int columnCount = 0;
        Rows = new List<FolderAwareEntityNameDefinition>();
        Dictionary<Folder, List<Entity>> folderEntities = new();
        List<Entity> rootFolderEntities = new();
        foreach (Entity entity in Entities)
        {
            Folder folder = entity.Folder;
            if (folder == null || folder == RootFolder)
            {
                rootFolderEntities.Add(entity);
                continue;
            }
            if (!folderEntities.ContainsKey(folder))
            {
                folderEntities[folder] = new();
            }
            folderEntities[folder].Add(entity);
        }

        foreach (Folder folder in RootFolder.Entries.OfType<Folder>().OrderBy(f => f.Name))
        {
            columnCount = Math.Max(columnCount, AddFolderTree(folder, folderEntities, new List<string>()));
        }
        foreach (Entity entity in rootFolderEntities.OrderBy(e => e.Name))
        {
            string[] columns = { entity.Name };
            Rows.Add(new FolderAwareEntityNameDefinition(entity, columns));
            columnCount = Math.Max(columnCount, 1);
        }
        MaxColumnCount = columnCount;
    }

    /// <summary>
    /// Adds the folder's own row first, then recurses into its subfolders in name order, then adds
    /// its entities sorted by name. It returns the longest path length found in this subtree. The
    /// parent path is copied at each level, so sibling branches never share a list.
    /// </summary>
    private int AddFolderTree(Folder folder, Dictionary<Folder, List<Entity>> folderEntities, List<string> parentPath)
    {
        int columnCount = 0;
        List<string> path = new List<string>(parentPath);
        path.Add(folder.Name);
        Rows.Add(new FolderAwareEntityNameDefinition(folder, path.ToArray()));
        columnCount = path.Count;
        foreach (Folder subFolder in folder.Entries.OfType<Folder>().OrderBy(f => f.Name))
        {
            columnCount = Math.Max(columnCount, AddFolderTree(subFolder, folderEntities, path));
        }

        if (folderEntities.TryGetValue(folder, out List<Entity> entities))
        {
            foreach (Entity entity in entities.OrderBy(e => e.Name))
            {
                List<string> folderPath = new List<string>(path);
                folderPath.Add(entity.Name);
                Rows.Add(new FolderAwareEntityNameDefinition(entity, folderPath.ToArray()));
                columnCount = Math.Max(columnCount, folderPath.Count);
            }
        }

        return columnCount;
    }

    /// <summary>
    /// Writes exactly MaxColumnCount name cells, so the columns line up under the spanning header.
    /// Ancestor names are written in transparent text at width 5, which gives the look of
    /// indentation. The last name gets the name column's width only at full depth; otherwise
    /// padding fills the gap and ends in an empty cell at that width. Example with MaxColumnCount
    /// 3: [A] gives "A"(5), empty(5), empty(name width), and [A,B,x] gives hidden A, hidden B, then
    /// "x"(name width).
    /// </summary>
    private void WriteEntityName(Row row, FolderAwareEntityNameDefinition nameDefinition)
    {
        int width = 5;
        int length = 1;
        // Only rows with several path parts update length; a one-part row keeps length 1 for the
        // padding check below.
        if (nameDefinition.NameColumns.Length == 1)
        {
            int nameWidth = width;
            // When no folders exist, every name is a single cell, so it gets a fixed width of 40
            // and no padding.
            if (MaxColumnCount == 1)
            {
                nameWidth = 40;
            }
            WriteEntityName(row, nameDefinition.NameColumns.First(), nameWidth);
        }
        else
        {
            for (int i = 0; i < nameDefinition.NameColumns.Length - 1; i++)
            {
                Cell cell = row.NewCell();
                TextFragment fragment = new TextFragment(nameDefinition.NameColumns[i]);
                fragment.ForegroundColor = Colors.Transparent;
                cell.SetFragments(new List<TextFragment>() { fragment });
                cell.Width = width;
                cell.HorizontalAlignment = HorizontalAlignment.Left;
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.WriteData();
            }
            int nameWidth = width;
            length = nameDefinition.NameColumns.Length;
            if (length == MaxColumnCount)
            {
                nameWidth = (int)Math.Round(NameColumn.Width);
            }
            WriteEntityName(row, nameDefinition.NameColumns.Last(), nameWidth);
        }
        if (length < MaxColumnCount)
        { 
            // Fills the middle levels at width 5; the last padding cell is written separately so
            // that the final name column always takes the name column's width.
            for (int i = length; i < MaxColumnCount - 1; i++)
            {
                Cell cell = row.NewCell(string.Empty);
                cell.Width = width;
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Left;
                cell.WriteData();
            }
            Cell emptyCell = row.NewCell(string.Empty);
            emptyCell.Width = (int)Math.Round(NameColumn.Width);
            emptyCell.VerticalAlignment = VerticalAlignment.Center;
            emptyCell.HorizontalAlignment = HorizontalAlignment.Left;
            emptyCell.WriteData();
        }
    }

    private void WriteEntityName(Row row, string name, int width)
    {
        TextFragment fragment = new TextFragment(name);
        fragment.ForegroundColor = Colors.Black;
        Cell nameCell = row.NewCell();
        nameCell.SetFragments(new List<TextFragment>() { fragment });
        nameCell.Width = width;
        nameCell.VerticalAlignment = VerticalAlignment.Center;
        nameCell.HorizontalAlignment = HorizontalAlignment.Left;
        nameCell.WriteData();
    }
}
