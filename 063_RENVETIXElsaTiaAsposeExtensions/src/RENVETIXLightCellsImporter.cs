/*
 * Base for Aspose.Cells importers that act as a LightCellsDataHandler. Every handler method is
 * virtual and returns true, so every sheet, row and cell is processed unless a subclass overrides
 * it. PrepareForImport returns the path to load: a new XLSX in the output directory for .csv or
 * .ods input, otherwise the input path unchanged. Init, run by both constructors, resets the CSV
 * encoding to Encoding.Default and clears EncodingIsSet.
 */
using System;
using System.IO;
using System.Text;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions;

public abstract class RENVETIXLightCellsImporter : RENVETIXConverter, LightCellsDataHandler
{
    /// <summary>
    /// Applied to CSV loading only when EncodingIsSet is true; otherwise TxtLoadOptions keeps its
    /// own encoding.
    /// </summary>
    protected Encoding CvsEncoding;
    protected bool EncodingIsSet;

    protected RENVETIXLightCellsImporter()
    {
        Init();
    }

    protected RENVETIXLightCellsImporter(IConverterCallback callback) : base(callback)
    {
        Init();
    }

    protected override void Init()
    {
        base.Init();
        CvsEncoding = Encoding.Default;
        EncodingIsSet = false;
    }

    /// <summary>
    /// The extension is upper-cased, so data.csv and DATA.CSV both take the CSV branch. Nothing
    /// here deletes the XLSX written to outDir.
    /// </summary>
    protected string PrepareForImport(string name, string outDir, char separator)
    {
        string extension;
        var infile = name;

        // check if it is CSV or ODS

        extension = Path.GetExtension(name).ToUpper();

        switch (extension)
        {
            case ".CSV":
                var loadOptions = new TxtLoadOptions(LoadFormat.Csv);
                // The separator only matters for CSV; the ODS branch ignores it.
                loadOptions.Separator = separator;
                if (EncodingIsSet)
                {
                    loadOptions.Encoding = CvsEncoding;
                }
                    
                var outFileName = Guid.NewGuid().ToString().ToUpper() + ".xlsx";
                var outFile = Path.Combine(outDir, outFileName);
                                
                var workbook = new Workbook(infile, loadOptions);
                workbook.Save(outFile, SaveFormat.Xlsx);

                infile = outFile;
                break;
            case ".ODS":
                // OpenOffice spreadsheet - we convert it to XLSX
                    
                var options = new LoadOptions();
                
                var outFileName2 = Guid.NewGuid().ToString().ToUpper() + ".xlsx";
                var outFile2 = Path.Combine(outDir, outFileName2);
                var workbook2 = new Workbook(infile, options);
                // Accepts any revisions before saving, so the XLSX holds the accepted state.
                workbook2.AcceptAllRevisions();
                
                workbook2.Save(outFile2, SaveFormat.Xlsx);

                infile = outFile2;
                break;
        }
        
        return (infile);
    }

    public virtual bool StartSheet(Worksheet sheet)
    {
        return (true);
    }

    public virtual bool StartRow(int rowIndex)
    {
        return (true);
    }

    public virtual bool ProcessRow(Row row)
    {
        return (true);
    }

    public virtual bool StartCell(int column)
    {
        return (true);
    }

    public virtual bool ProcessCell(Cell cell)
    {
        return (true);
    }

}
