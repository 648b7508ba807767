/*
 * Writes one sheet element with a cleaned-up name through the workbook's XmlWriter and hands out
 * its rows one at a time. Each row must write its data before the next one starts, and the sheet's
 * WriteData closes the element.
 */
using RENVETIX.ElsaTia.I18N;

using System.Runtime.Versioning;

using System.Linq;
using System.Xml;

#pragma warning disable CA1031 //Do not catch general exception types

namespace RENVETIX.ElsaTia.Common.ExcelExport;

public class WorkSheet : ExcelBase
{

    private Row? CurrentRow;

    /// <summary>
    /// Starts the sheet element under a name that a spreadsheet accepts.
    /// </summary>
    public WorkSheet(XmlWriter writer, string? name) : base(writer)
    {
        Writer.WriteStartElement("sheet");
        Writer.WriteAttributeString("name", CreateSheetName(name));
    }

    public override void WriteData()
    {
        Writer.WriteEndElement();
        base.WriteData();
    }

    public Row NewRow()
    {
        return NewRow(-1);
    }

    public Row NewRow(int height)
    {
        if(IsClosed)
        {
            throw new ElementClosedException(nameof(WorkSheet));
        }
        if (CurrentRow != null && !CurrentRow.IsClosed)
        {
            throw new ElementNotClosedException(nameof(Row));
        }
        return CurrentRow = new Row(Writer, false, -1);
    }

    public Row NewFrozenRow()
    {
        return NewFrozenRow(-1);
    }

    public Row NewFrozenRow(int height)
    {
        if (IsClosed)
        {
            throw new ElementClosedException(nameof(WorkSheet));
        }
        if (CurrentRow != null && !CurrentRow.IsClosed)
        {
            throw new ElementNotClosedException(nameof(Row));
        }
        // Same checks as NewRow; the true argument marks the row as frozen.
        return CurrentRow = new Row(Writer, true, -1);
    }

    public void AddEmptyRow()
    {
        if (IsClosed)
        {
            throw new ElementClosedException(nameof(WorkSheet));
        }
        if (CurrentRow != null && !CurrentRow.IsClosed)
        {
            throw new ElementNotClosedException(nameof(Row));
        }
        // Writes a row with no content straight away through NewRow, which repeats these checks.
        NewRow().WriteData();
    }

    private string CreateSheetName(string? name)
    {
        string? sheetName = name;
        if (string.IsNullOrEmpty(sheetName))
        {
            // A null or empty name gets the localized default sheet name.
            return UiStrings.WorkSheet__Sheet.UiString();
        }
        if (sheetName.First() == '\'')
        {
            sheetName = sheetName.Substring(1); // Trim the leading '
        }
        // Max 31 characters!
        if (sheetName.Length > 31)
        {
            // Spreadsheet sheet names allow at most 31 characters; the trailing-quote check comes
            // after this cut, so a quote exposed by it is also removed.
            sheetName = sheetName.TruncateAtWord(31);
        }
        if (sheetName.Last() == '\'')
        {
            sheetName = sheetName.Substring(0, sheetName.Length - 1); // Trim the trailing '
        }
        var invalid = new[] { '\\', '/', '*', '[', ']', ':', '?', '\'' };
        char replaceCharacter = '-';
        // Example: 'Sales/Costs?' loses both outer quotes, then / and ? become -, giving
        // Sales-Costs-; a quote inside the name also becomes -.
        return string.Join(string.Empty, sheetName.ToCharArray().Select(o => invalid.Contains(o) ? replaceCharacter : o));
    }

}
