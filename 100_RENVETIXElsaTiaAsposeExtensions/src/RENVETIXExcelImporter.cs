using Aspose.Cells;
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXExcelImporter : RENVETIXLightCellsImporter
    {
        RENVETIXExcelRowCounter RowCounter;
        private StringBuilder XMLBuilder;
        private int LastCell;
        private int SheetrowCount;
        private int SheetIndex;
        private bool RowOpen;

        private int FirstFrozeRowInSheet;
        private int LastFrozenRowInSheet;

        public RENVETIXExcelImporter(IConverterCallback callback) : base(callback) { }

        public string Import(string name, string outDir, char separator)
        {
            var path = PrepareForImport(name, outDir, separator);
            RowCounter = new RENVETIXExcelRowCounter(this.CallbackReceiver);
            if (!RowCounter.Count(path, false))
            {
                return string.Empty;
            }

            var loadOptions = new LoadOptions();
            loadOptions.LightCellsDataHandler = this;
            SheetIndex = -1;
            RowOpen = false;
            XMLBuilder = new StringBuilder();
            XMLBuilder.Append("<xml><workbook><sheet>");
            try
            {
                new Workbook(path, loadOptions);
            }
            catch (CellsException e)
            {
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.ASSETERROR, e.Message);
                }
            }

            if (RowOpen)
            {
                XMLBuilder.Append("</row>");
            }
            var guidName = Guid.NewGuid().ToString().ToUpper();
            var filename = Path.Combine(outDir, guidName + ".xml");
            WriteToXML(filename);
            if (CallbackReceiver != null)
            {
                CallbackReceiver.URL(filename);
                CallbackReceiver.Status(0);
            }
            if (File.Exists(filename))
            {
                return filename;
            }
            return string.Empty;
        }

        public override bool StartSheet(Worksheet sheet)
        {
            SheetrowCount = -1;
            SheetIndex++;

            var fPane = RowCounter.frozenPanesInSheet[SheetIndex];
            this.FirstFrozeRowInSheet = fPane.frozenRowStart;
            this.LastFrozenRowInSheet = fPane.frozenRowEnd;

            return true;
        }

        public override bool StartRow(int rowIndex)
        {
            SheetrowCount++;
            LastCell = -1;
            if (RowOpen)
            {
                XMLBuilder.Append("</row>");
            }
            RowOpen = true;
            if (SheetrowCount < LastFrozenRowInSheet)
            {
                XMLBuilder.Append("<row freeze='true'>");
            }
            else
            {
                XMLBuilder.Append("<row>");
            }
            if (CallbackReceiver != null)
            {
                CallbackReceiver.Done(1);
            }
            return true;
        }

        public override bool ProcessCell(Cell cell)
        {
            var numberOfEmptyCells = cell.Column - 1 - LastCell;
            for (var i = 0; i < numberOfEmptyCells; i++)
            {
                XMLBuilder.Append("<col/>");
            }
            XMLBuilder.Append("<col>");
            var displayValue = cell.DisplayStringValue;
            if (displayValue != null)
            {
                var type = cell.Type;
                if (type == CellValueType.IsBool)
                {
                    XMLBuilder.Append(cell.BoolValue);
                }
                else
                {
                    displayValue = new XText(cell.StringValue).ToString();
                    XMLBuilder.Append(displayValue);
                }
            }
            XMLBuilder.Append("</col>");
            LastCell = cell.Column;
            return true;
        }

        private void WriteToXML(string filename)
        {
            XMLBuilder.Append("</sheet></workbook></xml>");
            File.WriteAllText(filename, XMLBuilder.ToString());
            XMLBuilder.Clear();
        }
    }
}
