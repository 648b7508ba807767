/*
 * Table as seen by a destination: its style with the style's id, nesting level, column
 * definitions, a table cell and a first flag.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ITable
    {
        TableStyle TableStyle { get; }
        int TableStyleId { get; }
        int NestingLevel { get; }
        IReadOnlyList<TableColumnDefinition> ColumnDefinitions { get; }
        ITableCell TableCell { get; }
        bool IsFirst { get; }
    }
}
