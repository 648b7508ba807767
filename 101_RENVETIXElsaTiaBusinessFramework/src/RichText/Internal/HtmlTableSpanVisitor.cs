/*
 * Converts an Aspose document to HTML in memory and reads the row and cell layout of each HTML
 * table into a TableInfo list, including row spans, column spans and padding given in points. The
 * nth HTML table is paired with the nth Word table from a deep GetChildNodes walk, so the pairing
 * depends on both lists sharing document order. All parsing happens in the constructor. When the
 * object is then run as a DocumentVisitor, VisitCellStart fills Table2TableInfo and passes the
 * Word width of each auto-width cell into the matching parsed cell.
 */
using System.Collections.Generic;
using System.Linq;
using Aspose.Words.Drawing;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
    internal class HtmlTableSpanVisitor : Aspose.Words.DocumentVisitor
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Every table in the document, nested ones included; a table's position here is its index
        /// into TableInfos.
        /// </summary>
        private readonly Aspose.Words.NodeCollection WordTables;
        // ReSharper disable once InconsistentNaming
        public readonly Dictionary<Aspose.Words.Tables.Table, TableInfo> Table2TableInfo = new Dictionary<Aspose.Words.Tables.Table, TableInfo>();
        /// <summary>
        /// Parsed HTML tables in document order; entry i belongs to the Word table at index i of
        /// WordTables.
        /// </summary>
        private readonly List<TableInfo> TableInfos = new List<TableInfo>();

        /// <summary>
        /// Passed as ImageSavingCallback to the temporary HTML save in the constructor.
        /// </summary>
        private class HandleImageSaving : Aspose.Words.Saving.IImageSavingCallback
        {
            void Aspose.Words.Saving.IImageSavingCallback.ImageSaving(Aspose.Words.Saving.ImageSavingArgs args)
            {
                //Replace generated image with empty image because these images are not used and they increase the size of the result HTML file considerably.
                args.ImageStream = System.IO.Stream.Null;
            }
        }

        public HtmlTableSpanVisitor(Aspose.Words.Document document, System.Func<float, string, System.Threading.Tasks.Task> progressCallback)
        {
            WordTables = document.GetChildNodes(Aspose.Words.NodeType.Table, true);
            // With no tables the HTML conversion is skipped and TableInfos stays empty, so
            // VisitCellStart finds nothing to map.
            if (WordTables.Count == 0)
            {
                return;
            }

            progressCallback(2.5f, "Converting document for table inspection...");

            var htmlStream = new System.IO.MemoryStream();
            var saveOptions = new Aspose.Words.Saving.HtmlSaveOptions
            {
                ImageSavingCallback = new HandleImageSaving(),
                //To ensure that no image file will be created during temporary conversion, just in case.
                ImagesFolder = "/tmp/htmldoc"
            };

            try
            {
                // The value is read only for its side effect and then discarded; swallowing the
                // NullReferenceException lets the save below still run.
                _ = document.PageCount;
            }
            catch (System.NullReferenceException)
            {
                // occasionally documents will run into a null pointer derefence here
            }

            document.Save(htmlStream, saveOptions);

            progressCallback(3, "Loading converted document...");

            var htmlDocument = new System.Xml.XmlDocument();
            // A null resolver stops XmlDocument from loading external resources such as a
            // referenced DTD; the HTML must still be well-formed XML or Load throws.
            htmlDocument.XmlResolver = null;
            // Save leaves the stream positioned at its end, so it must be rewound before Load can
            // read any content.
            htmlStream.Position = 0;
            htmlDocument.Load(htmlStream);

            // '//table' returns tables at any depth in document order, nested ones included, which
            // matches the deep walk used to fill WordTables.
            var htmlTableNodes = htmlDocument.DocumentElement.SelectNodes("//table");

            progressCallback(3.5f, "Analyzing table cells...");

            int htmlTableIndex = 0;
            foreach (System.Xml.XmlNode htmlTableNode in htmlTableNodes)
            {
                var tableInfo = new TableInfo();
                // Rows are taken when they sit directly under the table or under thead or tbody;
                // only td cells are read below.
                var htmlRowNodes = htmlTableNode.SelectNodes("tr|thead/tr|tbody/tr");

                int rowIndex = 0;
                foreach (System.Xml.XmlNode htmlRowNode in htmlRowNodes)
                {
                    var cells = new List<Common.Text.Shared.TableCellInfo>();

                    int columnIndex = 0;
                    var htmlCellNodes = htmlRowNode.SelectNodes("td");
                    foreach (System.Xml.XmlNode htmlCellNode in htmlCellNodes)
                    {
                        var colspanAttribute = htmlCellNode.Attributes["colspan"];
                        var rowspanAttribute = htmlCellNode.Attributes["rowspan"];

                        // A missing attribute means a span of 1. A non-integer value makes
                        // int.Parse throw, which aborts the constructor.
                        var colspan = colspanAttribute == null ? 1 : int.Parse(colspanAttribute.Value);
                        var rowspan = rowspanAttribute == null ? 1 : int.Parse(rowspanAttribute.Value);

                        // Example: 'padding-left:5pt;padding-top:2pt' splits into two
                        // declarations; each is split again on ':' and kept only when it has
                        // exactly a name and a value.
                        var styleAttributes = htmlCellNode.Attributes["style"].Value.Split(';');
                        var padding = new Common.Text.Shared.TableCellPadding();
                        const string pt = "pt";
                        foreach (var styleElement in styleAttributes.Select(styleAttribute => styleAttribute.Split(':')).Where(property => property.Length is 2))
                        {
                            var p = styleElement[1];
                            // Only values ending exactly in 'pt' reach ParseCss: '5pt' becomes the
                            // list ['5'], and '1pt 2pt' becomes ['1', ' 2'].
                            if (p.EndsWith("pt"))
                            {
                                var numbers = p.Split(new[] { pt }, System.StringSplitOptions.RemoveEmptyEntries);
                                var style = styleElement[0].Trim();
                                padding.ParseCss(style, numbers);
                            }
                        }

                        var cell = new Common.Text.Shared.TableCellInfo(htmlTableIndex, rowIndex, columnIndex, rowspan, colspan, padding);
                        cells.Add(cell);
                        // The column position advances by colspan within the row: a first cell
                        // with colspan 2 sits at 0 and the next cell at 2. Cells covered by a
                        // rowspan from an earlier row do not advance it.
                        columnIndex += colspan;
                    }

                    tableInfo.Rows.Add(cells);
                    rowIndex++;
                }

                TableInfos.Add(tableInfo);
                htmlTableIndex++;
            }
        }

        public override Aspose.Words.VisitorAction VisitCellStart(Aspose.Words.Tables.Cell cell)
        {
            var table = cell.ParentRow.ParentTable;
            // Table2TableInfo is filled lazily here. The first visited cell of each table resolves
            // the mapping, and later cells of the same table skip the lookup.
            if (!Table2TableInfo.ContainsKey(table))
            {
                int tableIndex = WordTables.IndexOf(table);
                if (TableInfos.Count > tableIndex)
                {
                    var htmlTableInfo = TableInfos[tableIndex];
                    Table2TableInfo[table] = htmlTableInfo;
                }
            }

            var preferredWidth = cell.CellFormat.PreferredWidth;

            // Only auto-width cells report a width; cells with an explicit preferred width leave
            // their parsed info unchanged.
            if (preferredWidth.Equals(Aspose.Words.Tables.PreferredWidth.Auto))
            {
                // The initially calculated width for the cell is VERY unreliable
                var tableIndex = WordTables.IndexOf(table);
                var tableInfo = tableIndex >= 0 && TableInfos.Count > tableIndex ? TableInfos[tableIndex] : null;
                var rowIndex = table.Rows.IndexOf(cell.ParentRow);
                if (tableInfo != null && rowIndex >= 0 && rowIndex < tableInfo.Rows.Count)
                {
                    var rowInfo = tableInfo.Rows[rowIndex];
                    // The index used is the cell's position among its row's Aspose cells, which
                    // serves as the index into that row's parsed list; it is not the
                    // colspan-adjusted column.
                    var columnIndex = cell.ParentRow.IndexOf(cell);

                    if (columnIndex >= 0 && columnIndex < rowInfo.Count)
                    {
                        var cellInfo = rowInfo[columnIndex];
                        cellInfo.ChangeContentWidth((float)cell.CellFormat.Width);
                    }
                }
            }

            // Continue lets the visitor enter the cell's content, so cells of nested tables are
            // visited as well.
            return Aspose.Words.VisitorAction.Continue;
        }
    }
}
