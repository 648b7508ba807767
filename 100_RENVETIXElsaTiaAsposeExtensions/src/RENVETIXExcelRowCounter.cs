using System;
using System.Collections.Generic;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXExcelRowCounter : LightCellsDataHandler
    {
        public int RowCount;
        public string Password;

        public List<Frozen> frozenPanesInSheet;
        private bool IsValidRow;

        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        private IConverterCallback Callback;

        public RENVETIXExcelRowCounter(IConverterCallback c)
        {
            RowCount = 0;
            Callback = c;
            Password = null;
            this.frozenPanesInSheet = new List<Frozen>();
        }

        public bool Count(string infile, bool ignoreHeader = true)
        {
            var loadOptions = new LoadOptions();
            loadOptions.LightCellsDataHandler = this;
            if (Password != null)
            {
                loadOptions.Password = Password;
            }

            Workbook wbk = null;
            try
            {
                wbk = new Workbook(infile, loadOptions);
            }

            catch (CellsException e)
            {
                if (Callback != null)
                {
                    if (e.Message == "Please provide password for the Workbook file.")
                    {
                        Callback.Exception(Exceptions.PROTECTED);
                    }
                    else
                    {
                        Callback.Exception(Exceptions.ASSETERROR, e.Message);
                    }
                }
                return false;
            }
            var sheetCount = wbk.Worksheets.Count;
            if (RowCount > 1 && Callback != null)
            {
                if (ignoreHeader)
                {
                    Callback.SetMaxProgress(RowCount - 1);
                }
                else
                {
                    Callback.SetMaxProgress(RowCount);
                }
            }

            return true;
        }

        public bool StartRow(int rowIndex)
        {
            Log.Trace(" ------------------ Process Row:" + rowIndex.ToString());
            IsValidRow = false;
            return true;
        }

        public bool StartSheet(Worksheet sheet)
        {
            sheet.GetFreezedPanes(out int startRow, out int startColumn, out int endRow, out int endColumn);
            Frozen frozenPanesInfo = default(Frozen);
            frozenPanesInfo.frozenRowStart = startRow;
            frozenPanesInfo.frozenColStart = startColumn;
            frozenPanesInfo.frozenRowEnd = endRow;
            frozenPanesInfo.frozenColEnd = endColumn;
            frozenPanesInSheet.Add(frozenPanesInfo);
            return true;
        }

        public bool ProcessRow(Row row)
        {
            return true;
        }

        public bool StartCell(int column)
        {
            return true;
        }

        public bool ProcessCell(Cell cell)
        {
            if (!IsValidRow)
            {
                switch (cell.Type)
                {
                    case CellValueType.IsString:
                        if (cell.StringValue.Trim().Length > 0)
                        {
                            IsValidRow = true;
                            RowCount++;
                        }
                        break;
                    case CellValueType.IsNumeric:
                        IsValidRow = true;
                        RowCount++;
                        break;
                    case CellValueType.IsDateTime:
                        IsValidRow = true;
                        RowCount++;
                        break;
                    default:
                        break;
                }
            }
            return true;
        }
    }
}
