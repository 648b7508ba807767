/*
 * Reads a document group table from the first worksheet of an xlsx file by streaming cells through
 * the Aspose.Cells light-cells callbacks. ReadTable resets the state and constructs a Workbook
 * with this object as handler, which drives StartSheet, StartRow, StartCell and ProcessCell. Row 0
 * defines the group columns, the last document column of later rows names each row's document, and
 * the cells to its right become group entries. State records what went wrong, and once it leaves
 * Ok no further rows or cells are read.
 */
using Aspose.Cells;
using RENVETIX.ElsaTia.AsposeExtensions;
using System;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class RENVETIXDocumentGroupTableReaderUsingAspose : RENVETIXLightCellsImporter
    {
        public DocumentGroupTable? DocumentGroupTable { get; private set; }

        public State State { get; private set; }

        /// <summary>
        /// Shared with the group entry and specification classes, which use these characters to
        /// split and escape cell lists and to mark variable headers.
        /// </summary>
        public static char VariableGroupIndicator = '#';

        public static char VariableValueListSeparator = ',';
        /// <summary>
        /// The first columns up to this count belong to the document; only the last of them, column
        /// 0 by default, is read as the document name.
        /// </summary>
        private int _NumberOfDocumentColumns = 1;
        public int NumberOfDocumentColumns
        {
            get => _NumberOfDocumentColumns;
            private set
            {
                _NumberOfDocumentColumns = value;
                if (this.DocumentGroupTable != null)
                    this.DocumentGroupTable.NumberOfDocumentColumns = value;
            }
        }
        /// <summary>
        /// Reset sets this to int.MaxValue; the first header cell that is not text, or blank once
        /// trimmed, lowers it to the column before, and Add then skips cells right of it in all
        /// rows. Example: text headers in columns 1 and 2 and a number in column 3 give LastColumn
        /// 2.
        /// </summary>
        private int LastColumn;
        #region LightCellsDataHandler
        /// <summary>
        /// A second worksheet finds a table already built, sets TooManyTables and is skipped; since
        /// TooManyTables ranks below Acceptable, the first sheet's table still counts as read.
        /// </summary>
        public override bool StartSheet(Worksheet sheet)
        {
            if (DocumentGroupTable != null)
            {
                this.State = State.TooManyTables;
                return false;
            }
            DocumentGroupTable = new DocumentGroupTable(this.NumberOfDocumentColumns);
            return true;
        }
        /// <summary>
        /// Once a cell handler has set an error state, the remaining rows and cells are declined.
        /// </summary>
        public override bool StartRow(int rowIndex)
        {
            return State == State.Ok;
        }
        public override bool StartCell(int column)
        {
            return State == State.Ok;
        }

        public override bool ProcessCell(Cell cell)
        {
            Add(cell);
            return true;
        }
        /// <summary>
        /// Depends on the order of State members: Ok and TooManyTables precede Acceptable and pass,
        /// and every later member fails, so inserting members changes this test.
        /// </summary>
        public bool IsStateAcceptable => (int)State < (int)State.Acceptable;

        #endregion

        /// <summary>
        /// Constructing the workbook with the handler set is what runs the callbacks; a load
        /// failure is passed to CallbackReceiver and sets State.Exception. If no sheet was started,
        /// no table exists and the result is NoData.
        /// </summary>
        public bool ReadTable(string xlsxFilePath)
        {
            this.Reset();
            var workbookOptions = new LoadOptions();
            workbookOptions.LightCellsDataHandler = this;
            try
            {
                var workbook = new Workbook(xlsxFilePath, workbookOptions);
            }
            catch (Exception exc)
            {
                CallbackReceiver?.Exception(Exceptions.WorkbookNotRead, exc.Message);
                this.State = State.Exception;
            }
            if (IsStateAcceptable && DocumentGroupTable == null)
            {
                this.State = State.NoData;
            }
            return IsStateAcceptable;
        }

        private void Reset()
        {
            LastColumn = int.MaxValue;
            DocumentGroupTable = null;
            this.State = State.Ok;
        }

        private void Add(Cell cell)
        {
            // Checks run in order: columns beyond LastColumn, then the header row, then the
            // document-name column, then the other document columns, which are ignored; only what
            // remains becomes a group entry. With one document column, column 0 names the document
            // and columns 1 and up hold groups.
            if (cell.Column > LastColumn)
                return;
            if (cell.Row == 0)
            {
                AddHeaderEntry(cell);
                return;
            }
            if (cell.Column == NumberOfDocumentColumns - 1)
            {
                AddDocumentEntry(cell);
                return;
            }
            if (cell.Column < NumberOfDocumentColumns)
                return;
            AddGroupEntry(cell);
        }

        private void AddHeaderEntry(Cell cell)
        {
            // Header cells over document columns are ignored; a name that AddGroupSpecification
            // rejects sets InvalidGroupName.
            if (cell.Column < NumberOfDocumentColumns)
                return;
            if (cell.Type != CellValueType.IsString)
            {
                LastColumn = cell.Column - 1;
                return;
            }
            var cellValue = cell.StringValue?.Trim();
            if (string.IsNullOrEmpty(cellValue))
            {
                LastColumn = cell.Column - 1;
                return;
            }
            if (!DocumentGroupTable!.AddGroupSpecification(cellValue))
            {
                this.State = State.InvalidGroupName;
                return;
            }
        }

        private void AddDocumentEntry(Cell cell)
        {
            // A name cell that is not text is passed on as an empty string.
            var docName = cell.Type == CellValueType.IsString ? cell.StringValue.Trim() : string.Empty;
            if (!DocumentGroupTable!.AddDocumentEntry(docName))
            {
                this.State = State.InvalidDocumentName;
                return;
            }
        }

        private void AddGroupEntry(Cell cell)
        {
            // The specification chosen by the column turns the cell into an entry; entries that
            // are not included, such as a cell whose variable list is empty, are dropped without
            // an error.
            var groupSpec = DocumentGroupTable!.GetGroupSpecification(cell.Column);
            if (groupSpec == null)
            {
                this.State = State.UnspecifiedGroupEntry;
                return;
            }
            var groupEntry = groupSpec.CreateEntry(cell);
            if (groupEntry == null)
            {
                this.State = State.InvalidGroupEntry;
                return;
            }
            if (groupEntry.IsIncluded)
                DocumentGroupTable!.AddGroupEntry(groupEntry);
        }
    }
    public enum State
    {
        /// <summary>
        /// IsStateAcceptable compares by position, so these members must keep their order relative
        /// to Acceptable.
        /// </summary>
        Ok, TooManyTables, Acceptable, UnexpectedCellType, UnexpectedEmptyCell, InvalidGroupName, InvalidDocumentName, UnspecifiedGroupEntry, InvalidGroupEntry, Exception, NoData
    }
}
