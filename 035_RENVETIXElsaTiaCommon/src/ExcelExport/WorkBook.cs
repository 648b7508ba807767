/*
 * Writes a workbook as an XML file in the temporary folder, one sheet at a time. The constructor
 * opens the document and its workbook element, NewSheet starts each sheet, and WriteData closes
 * the element and the writer.
 */
#pragma warning disable CA1031 // Do not catch general exception types

using System;
using System.IO;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport;

public class WorkBook : ExcelBase
{

    private WorkSheet? CurrentSheet;

    public string XMLFile { get; }

    /// <summary>
    /// Starts the workbook in a new XML file in the temporary folder; XMLFile names it.
    /// </summary>
    public WorkBook() : this(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".xml"))
    {
    }

    private WorkBook(string xmlFile) : base(XmlWriter.Create(xmlFile))
    {
        XMLFile = xmlFile;
        Writer.WriteStartDocument();
        Writer.WriteStartElement("workbook");
    }

    public override void WriteData()
    {
        Writer.WriteEndElement();
        Writer.WriteEndDocument();
        Writer.Close();
        base.WriteData();
    }

    public WorkSheet NewSheet(string sheetName)
    {
        if (IsClosed)
        {
            throw new ElementClosedException(nameof(WorkBook), sheetName);
        }
        // A new sheet may only start once the previous one has written its data; otherwise the
        // sheet elements would nest.
        if (CurrentSheet != null && !CurrentSheet.IsClosed)
        {
            throw new ElementNotClosedException(nameof(WorkSheet), sheetName);
        }
        return CurrentSheet = new WorkSheet(Writer, sheetName);
    }
}
