#pragma warning disable CA1031 // Do not catch general exception types

namespace RENVETIX.ElsaTia.Common.ExcelExport;

public class WorkBook : ExcelBase
{

    private WorkSheet? CurrentSheet;

    public string XMLFile { get; }

    /// <summary>
    /// Closing order matters: the workbook element is ended before the document, and the writer is
    /// closed before the base call, so nothing may be written after this.
    /// </summary>
    public override void WriteData()
    {
        Writer.WriteEndElement();
        Writer.WriteEndDocument();
        Writer.Close();
        base.WriteData();
    }

    public WorkSheet NewSheet(string name)
    {
        if (IsClosed)
        {
            throw new ElementClosedException(nameof(WorkBook), name);
        }
        // Only one sheet may be open at a time; the previous sheet must be written out before
        // starting another.
        if (CurrentSheet != null && !CurrentSheet.IsClosed)
        {
            throw new ElementNotClosedException(nameof(WorkSheet), name);
        }
        return CurrentSheet = new WorkSheet(Writer, name);
    }
}
