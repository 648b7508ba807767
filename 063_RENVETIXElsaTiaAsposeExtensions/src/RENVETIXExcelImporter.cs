using Aspose.Cells.LowCode;
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// An importer for Excel, Calc and CSV Files, 
    /// </summary>
    /// <remarks>Use this to create XML output file from Spreadsheet style file</remarks>
    public class RENVETIXExcelImporter : RENVETIXLightCellsImporter
    {
        #region Construction
        public RENVETIXExcelImporter(IConverterCallback callback)
            : base(callback)
        {
        }
        #endregion

        #region Public and Protected Methods

        /// <summary>
        /// Start the import process.
        /// </summary>
        /// <param name="name">Full path of the XLS file</param>
        /// <param name="outDir">Target Folder for the export file</param>
        /// <param name="separator">Caracter used as column separator(usually ';').</param>
        /// <returns>Filename of the XML export</returns>
        public string Import(string name, string outDir, char separator, bool skip = true)
        {
            skipEmptyRows = skip;

            string importFileName = PrepareForImport(name, outDir, separator);

            RowCounter = new RENVETIXExcelRowCounter(CallbackReceiver);

            if (!RowCounter.Count(importFileName, false))
            {
                return String.Empty;
            }

            Aspose.Cells.LoadOptions options = new Aspose.Cells.LoadOptions();
            options.LightCellsDataHandler = (Aspose.Cells.LightCellsDataHandler)this;

            SheetIndex = -1;
            RowOpen = false;

            XMLBuilder = new StringBuilder();
            XMLBuilder.Append("<xml><workbook><sheet>");

            try
            {
                new Aspose.Cells.Workbook(importFileName, options);
            }
            catch (Aspose.Cells.CellsException ex)
            {
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.ASSETERROR, ex.Message);
                }
            }
            if (RowOpen)
            {
                XMLBuilder.Append("</row>");
            }

            string fName = Guid.NewGuid().ToString().ToUpper();
            string outName = Path.Combine(outDir, fName + ".xml");
            WriteToXML(outName);

            if (CallbackReceiver != null)
            {
                CallbackReceiver.URL(outName);
                CallbackReceiver.Status(0);
            }
            if (File.Exists(outName))
            {
                return outName;
            }
            return String.Empty;
        }

    
        public override bool StartSheet(Aspose.Cells.Worksheet sheet)
        {
            SheetrowCount = -1;
            SheetIndex++; 
            lastRowIndex = 0;
            if (RowCounter?.frozenPanesInSheet != null)
            {
                var frozenInfo = RowCounter.frozenPanesInSheet[SheetIndex];
                FirstFrozeRowInSheet = frozenInfo.frozenRowStart;
                LastFrozenRowInSheet = frozenInfo.frozenRowEnd;
            }
            return true;
        }

        
        public override bool StartRow(int rowIndex)
        {
            SheetrowCount++;
            LastCell = -1;
            if (RowOpen)
            {
                XMLBuilder?.Append("</row>");
            }
            RowOpen = true;

            if (!skipEmptyRows )
            {
                // Add empty rows !!
                int numberEmptyRows = rowIndex - lastRowIndex - 1;
                for (int i = 0; i < numberEmptyRows; i++)
                {
                    XMLBuilder?.Append("<row></row>");
                }              
                lastRowIndex = rowIndex;
            }

            // check if frozen row
            if (SheetrowCount < LastFrozenRowInSheet)
            {
                XMLBuilder?.Append("<row freeze='true'>");
            }
            else
            {
                XMLBuilder?.Append("<row>");
            }


            if (CallbackReceiver != null)
            {
                CallbackReceiver.Done(1);
            }
            return true;
        }
   
        public override bool ProcessCell(Aspose.Cells.Cell cell)
        {

            for (int i = cell.Column - 1 - LastCell; i > 0; i--)
            {
                XMLBuilder?.Append("<col/>");
            }

            XMLBuilder?.Append("<col>");

            if (cell.DisplayStringValue != null)
            {
                switch (cell.Type)
                {
                    case Aspose.Cells.CellValueType.IsBool:
                        XMLBuilder?.Append(cell.BoolValue);                    
                        break;

                    case Aspose.Cells.CellValueType.IsNumeric:
                    case Aspose.Cells.CellValueType.IsDateTime:
                    case Aspose.Cells.CellValueType.IsString:
                        var fix = new XText(cell.StringValue);
                        XMLBuilder?.Append($"{fix}");
                        break;
                }
            }

            XMLBuilder?.Append("</col>");
            LastCell = cell.Column;

            return true;
        }

        private void WriteToXML(string filename)
        {
            
            XMLBuilder?.Append("</sheet></workbook></xml>");
            File.WriteAllText(filename, XMLBuilder?.ToString());
            XMLBuilder?.Clear();
        }
        #endregion

        #region Private Fields

        RENVETIXExcelRowCounter RowCounter;
        StringBuilder XMLBuilder;
        int LastCell;

        int SheetrowCount, SheetIndex;
        bool RowOpen;

        int FirstFrozeRowInSheet, LastFrozenRowInSheet;

        bool skipEmptyRows;
        int lastRowIndex;

        #endregion
    }
}
