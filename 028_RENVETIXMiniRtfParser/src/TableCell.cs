using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.MiniRtfParser
{
    /// <summary>
    ///     A cell in a table row
    /// </summary>
    public class TableCell : TableComponent
    {
        /// <summary>
        ///     What row does this cell belong to?
        /// </summary>
        private readonly TableRow Row;

        /// <summary>
        ///     Constructor
        /// </summary>
        public TableCell(TableRow row)
        {
            Row = row;
        }

        /// <summary>
        /// Resolved through the row on every access, so a cell always reports the table its row
        /// currently belongs to.
        /// </summary>
        internal override Table Table
        {
            get { return Row.Table; }
        }

        /// <summary>
        ///     Is this cell actually used? Ie. has some content of its own or
        ///     some nested tables with content.
        /// </summary>
        public bool HasContent
        {
            // Any content counts, even a nested table or a text run, so a cell holding only an
            // empty nested table still reports content.
            get { return Contents.Any(); }
        }

        /// <summary>
        ///     Adds a character to the cell's text; adding content makes sure the table mode is content.
        /// </summary>
        internal void AddChar(char ch)
        {
            // Consecutive characters are appended to the trailing text run; a nested table in
            // between starts a fresh run afterwards.
            var lastContent = Contents.LastOrDefault() as TextContent;
            if (lastContent == null)
            {
                lastContent = new TextContent();
                // Creating the run goes through AddContent, which switches the owning table's
                // current row to content mode.
                AddContent(lastContent);
            }
            lastContent.AddChar(ch);
        }


        /// <summary>
        ///     Add a nested table to this cell. Corresponds to an \intbl group,
        ///     directly nested within the cell.
        /// </summary>
        public Table AddNestedTable(TableRow startRow = null)
        {
            // The nested table is a new Table, so its rows are separate from this cell's table;
            // startRow, if given, becomes its first row.
            var tableContents = new TableContent(startRow);
            AddContent(tableContents);
            return tableContents.Table;
        }

        internal void TakeContentsFrom(TableCell otherCell)
        {
            // The other cell's list is not emptied, so both cells end up referencing the same
            // content objects.
            AddContents(otherCell.Contents);
        }

        private void AddContents(IEnumerable<CellContent> contents)
        {
            Contents.AddRange(contents);
            // The mode changes only when something was actually added; an empty source leaves the
            // row's mode alone.
            if (contents.Any()) Table.SetContentMode();
        }

        private void AddContent(CellContent content)
        {
            Contents.Add(content);
            // Every added content forces content mode on the current row of the table this cell
            // belongs to.
            Table.SetContentMode();
        }

        /// <summary>
        ///     Separate tables into groups that are nested within this particular cell.
        ///     Each group corresponds to tables nested in a single paragraph.
        /// </summary>
        public IEnumerable<IEnumerable<Table>> NestedTableGroups()
        {
            // Nested tables that follow each other make one group; any text run ends the group.
            // Example: table, table, text, table gives groups [2] and [1].
            var nesting = new List<List<Table>>();
            var currentGroup = new List<Table>();
            foreach (CellContent cont in Contents)
            {
                var tableCont = cont as TableContent;
                // Text runs that come before any table, or follow another text run, make no empty
                // group.
                if (tableCont != null) currentGroup.Add(tableCont.Table);
                else if (currentGroup.Any())
                {
                    nesting.Add(currentGroup);
                    currentGroup = new List<Table>();
                }
            }
            // The final group has no closing text run, so it is added after the loop.
            if (currentGroup.Any())
            {
                nesting.Add(currentGroup);
            }
            return nesting;
        }

        #region Privates

        /// <summary>
        ///     Base class for content of a cell
        /// </summary>
        internal abstract class CellContent
        {
        }

        /// <summary>
        ///     Represents text as content of a cell
        /// </summary>
        internal class TextContent : CellContent
        {
            private readonly List<char> Chars = new List<char>();

            internal void AddChar(char ch)
            {
                Chars.Add(ch);
            }
        }

        /// <summary>
        ///     Represents a nested table as content of a cell
        /// </summary>
        internal class TableContent : CellContent
        {
            public readonly Table Table;

            public TableContent(TableRow startRow = null)
            {
                Table = new Table(startRow);
            }
        }

        /// <summary>
        ///     Is this cell actually used (to make sense of the definition of
        ///     a table). Not well explained in the documentation.
        /// </summary>
        public bool IsUsed = false;

        internal List<CellContent> Contents = new List<CellContent>();

        #endregion
    }
}
