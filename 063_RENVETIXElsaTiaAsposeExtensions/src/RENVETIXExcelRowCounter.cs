using Aspose.Cells;
using System;
using System.Collections.Generic;
using CoreNLog = NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXExcelRowCounter : LightCellsDataHandler
    {
        public int RowCount;
        public string Password;

        public List<Frozen> frozenPanesInSheet;
        private static readonly CoreNLog.Logger Log = CoreNLog.LogManager.GetCurrentClassLogger();
        private bool IsValidRow;
        private IConverterCallback Callback;
        public RENVETIXExcelRowCounter(IConverterCallback c)
        {
            RowCount = 0;
            Callback = c;
            Password = null;
            frozenPanesInSheet = new();
        }
        /// <summary>
        /// Count the valid rows that should be imported.
        /// </summary>
        /// <param name="infile"></param>
        /// <param name="ignoreHeader">Set to yes if the first row is a header row.</param>
        /// <returns>True if successfull, false if otherwise.Information should be found in exceptions.</returns>
        public bool Count(string infile, bool ignoreHeader = true)
        {

            var options = new LoadOptions();
            options.LightCellsDataHandler = (LightCellsDataHandler)this;

            if (Password != null)
            {
                options.Password = Password;
            }
            Workbook w = null;

            try
            {
                w = new Workbook(infile, options);
            }
            catch (CellsException ce)
            {
                if (Callback != null)
                {
                    if (ce.Message == "Please provide password for the Workbook file.")
                    {
                        Callback.Exception(Exceptions.PROTECTED);
                    }
                    else
                    {
                        Callback.Exception(Exceptions.ASSETERROR, ce.Message);
                    }
                }

                return false;
            }
            int sheetCount = w.Worksheets.Count;

            if (RowCount > 1)
            {
                if (ignoreHeader)
                {
                    Callback?.SetMaxProgress(RowCount - 1);
                }
                else
                {
                    Callback?.SetMaxProgress(RowCount);
                }
            }

            return true;

        }

        public bool StartRow(int rowIndex)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(" ------------------ Process Row:" + rowIndex);
            }
            IsValidRow = false;
            return true;
        }

        public bool StartSheet(Worksheet sheet)
        {
            int rS, cS, eR, eC;

            sheet.GetFreezedPanes(out rS, out cS, out eR, out eC);
            Frozen frozenRows = default(Frozen);
            frozenRows.frozenRowStart = rS;
            frozenRows.frozenColStart = cS;
            frozenRows.frozenRowEnd = eR;
            frozenRows.frozenColEnd = eC;
            frozenPanesInSheet?.Add(frozenRows);
            return true;
        }

        public bool ProcessRow(Row row) { return true; }

        public bool StartCell(int column) { return true; }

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
                }
            }
       
            return true;
        }
    }
}
