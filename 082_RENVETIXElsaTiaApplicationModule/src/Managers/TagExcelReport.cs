/*
 * Writes tags to a spreadsheet in which each tag's name is spread over a run of code columns, one
 * per folder or tag level, with the other columns after them. When a Name column is present,
 * writing the header calls CreateCodeColumns. That method walks the folder tree under
 * RootTagFolder and the tag parent chains to build the ordered Rows list and MaxCodeColumnCount,
 * and WriteData then writes one sheet row per entry. Ancestor tags that are not in the export get
 * gray context rows. The header must be written before the data, because WriteData reads state set
 * there; without a Name column both steps use the base report.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public class TagExcelReport : EntityExcelReport
    {
        /// <summary>
        /// Rows in output order, built by CreateCodeColumns: folder rows and tag rows, where a tag
        /// is added only if no row for it exists yet.
        /// </summary>
        private List<TagNameDefinition> Rows;
        /// <summary>
        /// Deepest name path of any row; it sets how many code cells each row gets and how far the
        /// Name header cell spans.
        /// </summary>
        private int MaxCodeColumnCount;
        /// <summary>
        /// Set in WriteTableHeader; null means there is no Name column and both header and data use
        /// the base layout.
        /// </summary>
        private ExcelExportColumnDefinition NameColumn;
        private readonly Folder RootTagFolder;

        public TagExcelReport(IReadOnlyCollection<Entity> entities, ExcelExportMetaData metaData, List<ExcelExportColumnDefinition> columns, string reportName, string filename, Folder rootTagFolder)
            : base(entities, metaData, columns, reportName, filename)
        {
            this.RootTagFolder = rootTagFolder;

            // CreateCodeColumns reads tags from this sorted collection, not from the argument
            // passed to WriteData.
            Entities = entities.OrderBy(e => e.Name).ToArray();
        }

        #region Overloads

        protected override void WriteTableHeader(WorkSheet worksheet)
        {
            NameColumn = Columns.FirstOrDefault(d => d.Name.Equals("Name".NlsNeutral()));
            if (NameColumn == null)
            {
                base.WriteTableHeader(worksheet);

               return;
            }

            // Rows and MaxCodeColumnCount must exist before the Name header cell can span them.
            // The Name column is then dropped, so the loops over Columns here and in WriteData
            // handle only the columns that follow the code cells.
            CreateCodeColumns();
            Columns.Remove(NameColumn);

            var frozenRow = worksheet.NewFrozenRow();

            var nameCell = frozenRow.NewCell(NameColumn.DisplayName);
            nameCell.HorizontalAlignment = HorizontalAlignment.Left;
            nameCell.VerticalAlignment = VerticalAlignment.Center;
            nameCell.ColumnSpan = MaxCodeColumnCount;
            nameCell.Bold = true;
            nameCell.WriteData();

            foreach (ExcelExportColumnDefinition d in Columns)
            {
                // Right and Center orientations carry over, and any other orientation is written
                // left-aligned.
                HorizontalAlignment alignment = HorizontalAlignment.Left;
                if (d.Orientation == HorizontalOrientation.Right)
                {
                    alignment = HorizontalAlignment.Right;
                }
                else
                {
                    if (d.Orientation == HorizontalOrientation.Center)
                    {
                        alignment = HorizontalAlignment.Center;
                    }
                }

                frozenRow.AddBoldCell(d.DisplayName, (int)Math.Round(d.Width), alignment);
            }

            frozenRow.WriteData();
        }

        protected override void WriteData(IReadOnlyCollection<Entity> entities, WorkSheet worksheet, IWorkClient client)
        {
            if (NameColumn == null)
            {
                base.WriteData(entities, worksheet, client);

                return;
            }

            // Iterates the prepared Rows instead of the entities argument, so folders and
            // ancestor-only tags also get rows. A cancel stops before the next row, sets Canceled
            // and keeps the rows already written.
            foreach (TagNameDefinition nameDefinition in Rows)
            {
                if (client.IsCanceled)
                {
                    Canceled = true;

                    return;
                }

                var tag = nameDefinition.Tag;
                var folder = nameDefinition.Folder;

                // Folder rows have no tag, so the status shows the folder name.
                var name = tag == null ? (folder?.Name ?? string.Empty) : tag.Name;

                client.StatusText = (UiString)string.Format((string)global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Export__0_.UiString(), name);

                var row = CurrentWorkSheet.NewRow();

                WriteCodeName(row, nameDefinition);

                if (tag != null)
                {
                    Color color = Colors.Black;
                    // Ancestor-only rows write their column values in gray, matching their gray
                    // name.
                    if (nameDefinition.IsHierarchicalTag)
                    {
                        color = Colors.Gray;
                    }

                    foreach (var columnDefinition in Columns)
                    {
                        WriteCellData(tag, row, columnDefinition, color);
                    }
                }
                else
                {
                    // Folder rows get one empty cell per remaining column, at that column's width.
                    foreach (ExcelExportColumnDefinition c in Columns)
                    {
                        row.AddCell(string.Empty, (int)Math.Round(c.Width));
                    }
                }

                row.WriteData();
            }
        }

        #endregion

        #region Code Columns

        /// <summary>
        /// Builds Rows in two passes. First come all folders below RootTagFolder, depth first and
        /// sorted by name, each followed by its subfolders and then the tag trees whose topmost
        /// exported tag lies in it. Then come the remaining top-level tags, grouped by the name of
        /// their topmost ancestor.
        /// </summary>
        private void CreateCodeColumns()
        {
            var maxColumnCount = 0;

            var tags = Entities.OfType<Tag>().ToList();

            Rows = new List<TagNameDefinition>();
            // Membership here decides whether a tag row is exported or only a gray ancestor row.
            var processing = new HashSet<Tag>(tags); // Tags in export

            // Get Tags without a parent in the export
            var parentTags = new List<Tag>();
            foreach (var tag in tags)
            {
                if (NoParent(tag, tags))
                {
                    parentTags.Add(tag);
                }
            }

            // Group tags by folder
            var folderTags = new Dictionary<Folder, List<Tag>>();
            var rootTags = new List<Tag>();
            foreach (var tag in parentTags)
            {
                var tagFolder = tag.Folder;
                // Tags with no folder, or directly in RootTagFolder, are handled after the folder
                // tree.
                if (tagFolder == null || tagFolder == RootTagFolder)
                {
                    rootTags.Add(tag);

                    continue;
                }
                if (!folderTags.ContainsKey(tagFolder))
                {
                    folderTags[tagFolder] = new List<Tag>();
                }

                folderTags[tagFolder].Add(tag);
            }

            // Top-level folders
            foreach (var folder in RootTagFolder.Entries.OfType<Folder>().OrderBy(f => f.Name))
            {
                maxColumnCount = Math.Max(maxColumnCount, AddFolderTree(folder, folderTags, processing, new List<string>()));
            }

            // Group tags by root name
            var rootTagMap = new Dictionary<string, List<Tag>>();
            foreach (var tag in rootTags)
            {
                // A tag C under B under A is grouped under "A"; a tag with no parent gets the
                // empty key, which sorts last.
                var rootName = tag.Parent == null ? string.Empty : GetRootName(tag.Parent);
                if (rootTagMap.ContainsKey(rootName))
                {
                    rootTagMap[rootName].Add(tag);
                }
                else
                {
                    rootTagMap[rootName] = new List<Tag> { tag };
                }
            }

            // Tags without a folder
            var roots = rootTagMap.Keys.ToList();
            var tagOrder = roots.Where(k => !string.IsNullOrEmpty(k)).ToList();
            tagOrder.Sort();
            if (roots.Contains(string.Empty))
            {
                tagOrder.Add(string.Empty); // Always last, if present
            }

            foreach (var root in tagOrder)
            {
                foreach (var tag in rootTagMap[root].OrderBy(t => t.Name))
                {
                    maxColumnCount = Math.Max(maxColumnCount, AddTagRows(tag, processing));
                }
            }

            MaxCodeColumnCount = maxColumnCount;
        }

        /// <summary>
        /// Adds the folder row with its full path, then its subfolders, then its tag trees. It
        /// returns the deepest path in this subtree; folder B inside A has the path [A, B], giving
        /// 2.
        /// </summary>
        private int AddFolderTree(Folder folder, Dictionary<Folder, List<Tag>> folderTags, HashSet<Tag> processing, List<string> parentPath)
        {
            var maxColumnCount = 0;
            var localParentPath = new List<string>(parentPath);
            localParentPath.Add(folder.Name);

            Rows.Add(new TagNameDefinition(folder, localParentPath.ToArray()));
            maxColumnCount = localParentPath.Count;

            foreach (Folder child in folder.Entries.OfType<Folder>().OrderBy(f => f.Name))
            {
                maxColumnCount = Math.Max(maxColumnCount, AddFolderTree(child, folderTags, processing, localParentPath));
            }

            List<Tag> tags;
            if (folderTags.TryGetValue(folder, out tags))
            {
                foreach (Tag tag in tags.OrderBy(t => t.Name))
                {
                    maxColumnCount = Math.Max(maxColumnCount, AddTagRows(tag, processing));
                }
            }

            return maxColumnCount;
        }

        /// <summary>
        /// Adds the tag's ancestors from the root down, then the tag, then the tags from
        /// GetChildrenCodeHierarchy, each followed by deeper exported descendants. A tag that
        /// already has a row is skipped, so a tag reached twice keeps its first position. Returns
        /// the deepest path among the added rows.
        /// </summary>
        private int AddTagRows(Tag tag, HashSet<Tag> processing)
        {
            int maxColumnCount = 0;
            var tags = GetParentCodeHierarchy(tag);
            foreach (var parentTag in tags)
            {
                if (Rows.FirstOrDefault(l => l.Tag == parentTag) == null)
                {
                    var codeNames = GetCodeHierarchyNames(parentTag);
                    var definition = new TagNameDefinition(parentTag, codeNames);
                    // Ancestors outside the export are flagged so they are written in gray.
                    if (!processing.Contains(parentTag))
                    {
                        definition.IsHierarchicalTag = true;
                    }

                    Rows.Add(definition);
                    maxColumnCount = Math.Max(maxColumnCount, codeNames.Length);
                }
            }

            if (Rows.FirstOrDefault(l => l.Tag == tag) == null)
            {
                var codeNames = GetCodeHierarchyNames(tag);
                Rows.Add(new TagNameDefinition(tag, codeNames));
                maxColumnCount = Math.Max(maxColumnCount, codeNames.Length);
            }

            // The list begins with the tag itself, which already has a row by now, so for it this
            // loop only looks for exported descendants.
            tags = GetChildrenCodeHierarchy(tag);
            foreach (var childTag in tags)
            {
                if (Rows.FirstOrDefault(l => l.Tag == childTag) == null)
                {
                    var codeNames = GetCodeHierarchyNames(childTag);
                    var definition = new TagNameDefinition(childTag, codeNames);

                    Rows.Add(definition);
                    maxColumnCount = Math.Max(maxColumnCount, codeNames.Length);
                }

                maxColumnCount = Math.Max(maxColumnCount, AddExportedDescendantRows(childTag, tags, processing));
            }

            return maxColumnCount;
        }

        /// <summary>
        /// Adds rows for exported descendants of the tag that are not in the listed tags, with
        /// their ancestors for context.
        /// </summary>
        private int AddExportedDescendantRows(Tag tag, List<Tag> listed, HashSet<Tag> processing)
        {
            int maxColumnCount = 0;
            foreach (var child in tag.Children.OrderBy(t => t.Name))
            {
                if (listed.Contains(child))
                {
                    continue;
                }

                // An exported child without a row starts its own AddTagRows, which brings its
                // ancestors along; otherwise the walk goes deeper, so exported tags below other
                // tags are still reached.
                if (processing.Contains(child) && Rows.FirstOrDefault(l => l.Tag == child) == null)
                {
                    maxColumnCount = Math.Max(maxColumnCount, AddTagRows(child, processing));
                }
                else
                {
                    maxColumnCount = Math.Max(maxColumnCount, AddExportedDescendantRows(child, listed, processing));
                }
            }

            return maxColumnCount;
        }

        private List<Tag> GetParentCodeHierarchy(Tag tag)
        {
            var tags = new List<Tag>();
            GetCodeHierarchy(tag.Parent, tags);

            return tags;
        }

        /// <summary>
        /// Recursing before adding yields root-first order.
        /// </summary>
        private void GetCodeHierarchy(Tag tag, List<Tag> tags)
        {
            if (tag == null)
            {
                return;
            }

            GetCodeHierarchy(tag.Parent, tags);

            tags.Add(tag);
        }

        /// <summary>
        /// Builds the folder path of the topmost ancestor below RootTagFolder, then each tag's
        /// LocalName down to this tag. For root tag X in folder B inside top-level A, its child Y
        /// gives [A, B, X, Y].
        /// </summary>
        private string[] GetCodeHierarchyNames(Tag tag)
        {
            var names = new List<string>();
            var rootTag = tag;
            while (rootTag.Parent != null)
            {
                rootTag = rootTag.Parent;
            }

            AddFolderHierarchyNames(rootTag.Folder, names);

            GetCodeHierarchyNames(tag, names);

            return names.ToArray();
        }

        /// <summary>
        /// Stops at RootTagFolder, so the root folder's name is never a column.
        /// </summary>
        private void AddFolderHierarchyNames(Folder folder, List<string> names)
        {
            if (folder == null || folder == RootTagFolder)
            {
                return;
            }

            AddFolderHierarchyNames(folder.Folder, names);

            names.Add(folder.Name);
        }

        private void GetCodeHierarchyNames(Tag tag, List<string> names)
        {
            if (tag == null)
            {
                return;
            }

            GetCodeHierarchyNames(tag.Parent, names);

            names.Add(tag.LocalName);
        }

        /// <summary>
        /// Returns the tag followed by its rowed descendants. A Concept brings only its direct
        /// children. A tag in a folder other than RootTagFolder brings all descendants, depth first
        /// by name, and any other tag brings only itself.
        /// </summary>
        private List<Tag> GetChildrenCodeHierarchy(Tag tag)
        {
            var tags = new List<Tag>();

            tags.Add(tag);

            if (tag.EffectiveType == EffectiveType.Concept)
            {
                tags.AddRange(tag.Children.OrderBy(t => t.Name));
            }
            else if (tag.Folder != null && tag.Folder != RootTagFolder)
            {
                foreach (var child in tag.Children.OrderBy(t => t.Name))
                {
                    tags.AddRange(GetChildrenCodeHierarchy(child));
                }
            }

            return tags;
        }

        /// <summary>
        /// True when no ancestor at any level is in the export list.
        /// </summary>
        private bool NoParent(Tag tag, IEnumerable<Tag> tags)
        {
            if (tag.Parent == null)
            {
                return true;
            }

            if (tags.Contains(tag.Parent))
            {
                return false;
            }

            return NoParent(tag.Parent, tags);
        }

        private string GetRootName(Tag tag)
        {
            if (tag.Parent == null)
            {
                return tag.Name;
            }

            return GetRootName(tag.Parent);
        }

        #endregion
        #region Write Column Data
        /// <summary>
        /// Writes MaxCodeColumnCount cells. Earlier path levels hold their text in transparent
        /// color, so the cells keep values but look blank. With MaxCodeColumnCount 3 and path [A,
        /// B], it writes a hidden A cell, a visible B cell of width 5 and one pad cell at the Name
        /// width.
        /// </summary>
        private void WriteCodeName(Row row, TagNameDefinition nameDefinition)
        {
            int width = 5;
            var tag = nameDefinition.Tag;
            int singleColumnWidth = 40;
            var colorDefinition = tag?.ColorDefinition;
            Color colorCol = Color.FromRgb(0, 0, 0);
            string text = string.Empty;
            if (tag == null)
            {
                colorCol = Colors.Black;
            }
            else if (colorDefinition == null)
            {
                colorCol = Colors.Black;
                // A tag without a color definition gets a hollow marker in black, and a folder
                // gets no marker.
                text = "○ ".NlsNeutral();
            }
            else
            {
                text = "● ".NlsNeutral();
                var rgbColorValue = colorDefinition.ForgroundColorValue;
                colorCol = Color.FromRgb(rgbColorValue.Red, rgbColorValue.Green, rgbColorValue.Blue);
            }

            var col = 1;
            // When the whole report is one level deep, the only code cell gets width 40 instead of
            // 5.
            if (nameDefinition.NameColumns.Length == 1)
            {
                var wd = width;
                if (MaxCodeColumnCount == 1)
                {
                    wd = singleColumnWidth;
                }

                WriteCodeName(row, nameDefinition.NameColumns[0], text, colorCol, wd, nameDefinition.IsHierarchicalTag);
            }
            else
            {
                for (int i = 0; i < nameDefinition.NameColumns.Length - 1; i++)
                {
                    var cell = row.NewCell();
                    var fragment = new TextFragment(nameDefinition.NameColumns[i]);
                    fragment.ForegroundColor = Colors.Transparent;
                    cell.SetFragments([fragment]);
                    cell.Width = width;
                    cell.HorizontalAlignment = HorizontalAlignment.Left;
                    cell.VerticalAlignment = VerticalAlignment.Center;
                    cell.WriteData();
                }

                var wd = width;
                // col counts the code cells written so far; a row at full depth ends on its name
                // cell at the Name column width.
                col = nameDefinition.NameColumns.Length;
                if (col == MaxCodeColumnCount)
                {
                    wd = (int)Math.Round(NameColumn.Width);
                }

                WriteCodeName(row, nameDefinition.NameColumns.Last(), text, colorCol, wd, nameDefinition.IsHierarchicalTag);
            }

            // Pads with width-5 cells, then ends on one cell at the Name column width.
            if (col < MaxCodeColumnCount)
            {
                for (var i = col; i < MaxCodeColumnCount - 1; i++)
                {
                    var cell = row.NewCell(string.Empty);
                    cell.Width = width;
                    cell.VerticalAlignment = VerticalAlignment.Center;
                    cell.HorizontalAlignment = HorizontalAlignment.Left;
                    cell.WriteData();
                }

                var lastPadCell = row.NewCell(string.Empty);
                lastPadCell.Width = (int)Math.Round(this.NameColumn.Width);
                lastPadCell.VerticalAlignment = VerticalAlignment.Center;
                lastPadCell.HorizontalAlignment = HorizontalAlignment.Left;
                lastPadCell.WriteData();
            }
        }

        /// <summary>
        /// Writes the marker in the tag color, then the name in black, or in gray for ancestor-only
        /// rows.
        /// </summary>
        private void WriteCodeName(Row row, string codeName, string colorText, Color mediaColor, int width, bool isFillTag)
        {
            var fragments = new List<TextFragment>();
            var fragment = new TextFragment(colorText);
            fragment.ForegroundColor = mediaColor;
            fragments.Add(fragment);

            var color = Colors.Black;
            if (isFillTag)
            {
                color = Colors.Gray;
            }

            fragment = new TextFragment(codeName);
            fragment.ForegroundColor = color;
            fragments.Add(fragment);

            var cell = row.NewCell();
            cell.SetFragments(fragments);
            cell.Width = width;
            cell.VerticalAlignment = VerticalAlignment.Center;
            cell.HorizontalAlignment = HorizontalAlignment.Left;
            cell.WriteData();
        }

        #endregion
    }
}
