using System;
using System.Globalization;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// Writes a stop or go list as the spreadsheet XML that the Excel exporter turns into a file;
    /// <see cref="XMLStopGoListImporter"/> reads such a file back.
    /// </summary>
    /// <remarks>
    /// Layout: with a header, a frozen first row holds the list's name, its type
    /// (<see cref="WordListType"/> name) and its comment. Then one row a word: text, enabled,
    /// regular expression (both "True"/"False") and comment.
    /// </remarks>
    public class XMLStopGoListExportGenerator
    {
        private readonly WordList WordList;
        private readonly bool CreateHeader;

        public XMLStopGoListExportGenerator(WordList wordList, bool createHeader)
        {
            Contract.RequiresNotNull(wordList, nameof(wordList));
            WordList = wordList;
            CreateHeader = createHeader;
        }

        /// <summary>
        /// Writes the workbook and returns the file that holds its XML.
        /// </summary>
        public string CreateXML()
        {
            var workBook = new WorkBook();
            var sheet = workBook.NewSheet(WordList.Name);

            if (CreateHeader)
            {
                var header = sheet.NewFrozenRow();
                header.AddBoldCell(WordList.Name ?? string.Empty);
                header.AddBoldCell(WordList.ListType.ToString());
                header.AddBoldCell(WordList.Comment ?? string.Empty);
                header.WriteData();
            }

            foreach (var word in WordList.Contents)
            {
                var row = sheet.NewRow();
                row.AddCell(word.Text ?? string.Empty);
                row.AddCell(word.IsEnabled.ToString(CultureInfo.InvariantCulture));
                row.AddCell(word.IsRegularExpression.ToString(CultureInfo.InvariantCulture));
                row.AddCell(word.Comment ?? string.Empty);
                row.WriteData();
            }

            sheet.WriteData();
            workBook.WriteData();
            return workBook.XMLFile;
        }
    }
}
