using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// Reads stop and go lists from the XML that the Excel importer makes of a spreadsheet
    /// (<c>&lt;xml&gt;&lt;workbook&gt;&lt;sheet&gt;&lt;row&gt;&lt;col&gt;…</c>), in the layout that
    /// <see cref="XMLStopGoListExportGenerator"/> writes.
    /// </summary>
    public class XMLStopGoListImporter
    {
        private readonly IReadOnlyDictionary<string, string> Files;

        /// <param name="files">Source file path → path of the XML made of it (empty when the conversion failed).</param>
        public XMLStopGoListImporter(IReadOnlyDictionary<string, string> files)
        {
            Contract.RequiresNotNull(files, nameof(files));
            Files = files;
        }

        /// <summary>
        /// The source files that hold no valid word; filled by <see cref="Import"/>.
        /// </summary>
        public IReadOnlyCollection<string> NotImported { get; private set; } = Array.Empty<string>();

        /// <summary>
        /// One list a source file. A first row that is frozen, or whose second cell names a list
        /// type, gives the list's name, type and comment; otherwise the list is a stop list named
        /// after the file. Every further row with a text in its first cell is a word.
        /// </summary>
        public IReadOnlyCollection<WordListData> Import()
        {
            var result = new List<WordListData>();
            var notImported = new List<string>();

            foreach (var file in Files)
            {
                var list = ReadList(file.Key, file.Value);
                if (list == null || list.Words.Count == 0)
                {
                    notImported.Add(file.Key);
                }
                else
                {
                    result.Add(list);
                }
            }

            NotImported = notImported;
            return result;
        }

        private static WordListData ReadList(string sourceFile, string xmlFile)
        {
            if (string.IsNullOrEmpty(xmlFile) || !File.Exists(xmlFile))
                return null;

            var rows = XDocument.Load(xmlFile).Descendants("row")
                .Select(row => (Frozen: (string)row.Attribute("freeze") == "true", Cells: row.Elements("col").Select(col => col.Value).ToArray()))
                .ToList();

            var name = Path.GetFileNameWithoutExtension(sourceFile);
            var listType = WordListType.StopList;
            var comment = string.Empty;

            if (rows.Count > 0)
            {
                var first = rows[0];
                var namesType = first.Cells.Length > 1 && Enum.IsDefined(typeof(WordListType), first.Cells[1].Trim());
                if (first.Frozen || namesType)
                {
                    if (namesType)
                        listType = Enum.Parse<WordListType>(first.Cells[1].Trim());
                    if (first.Cells.Length > 0 && !string.IsNullOrWhiteSpace(first.Cells[0]))
                        name = first.Cells[0].Trim();
                    comment = Cell(first.Cells, 2);
                    rows.RemoveAt(0);
                }
            }

            var list = new WordListData(name, listType, comment);
            foreach (var row in rows)
            {
                var text = Cell(row.Cells, 0).Trim();
                if (text.Length == 0)
                    continue;

                list.Words.Add(new WordData(text, Flag(row.Cells, 1, true), Flag(row.Cells, 2, false), Cell(row.Cells, 3)));
            }

            return list;
        }

        private static string Cell(string[] cells, int index) => index < cells.Length ? cells[index] ?? string.Empty : string.Empty;

        private static bool Flag(string[] cells, int index, bool defaultValue) => bool.TryParse(Cell(cells, index).Trim(), out var value) ? value : defaultValue;
    }
}
