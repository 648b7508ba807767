using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using Row = RENVETIX.ElsaTia.Common.ExcelExport.Row;
using WorkBook = RENVETIX.ElsaTia.Common.ExcelExport.WorkBook;
using WorkSheet = RENVETIX.ElsaTia.Common.ExcelExport.WorkSheet;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using Word = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Exports the data of the word table into an Excel file.
    /// The name of the file is passed on the constructor.
    /// </summary>
    public class WordListExcelExport
    {
        /// <summary>
        /// Constructor. The data to be exported as well as the export parameters are
        /// passed in to the constructor:
        /// the parameter object contains the file name as well as export flags
        /// the WordCrunchingProcessor holds the scope and the other data objects.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="processor"></param>
        public WordListExcelExport(ExcelExportParameter parameter, WordCrunchingProcessor processor)
        {
            Parameters = parameter;
            // Visible words reflect the filters active in the word table, so the export matches
            // what is shown rather than the full word list.
            Words = processor.VisibleWords.ToList();
            WordsPerEntity = processor.VisibleWordsPerEntity;
            DetailEntities = processor.Entities.ToArray();
            TotalWordCount = processor.TotalWordCount;
            // Per-entity totals are computed once here; every row's relative counts and the bottom
            // totals row divide by or sum these same values.
            TotalWordsCountPerEntity = processor.ComputeWordCountPerEntity();
            ExcelFileName = parameter.ExcelFileName;
        }

        /// <summary>
        /// Export the data into an Excel workbook, with one worksheet for
        /// the word statistics, and optionally one worksheet for the
        /// metadata.
        /// </summary>
        /// <param name="service"></param>
        public void ExportToExcel(IBasicUiService service)
        {
            // A fresh workbook per call, so calling the export twice does not append sheets to an
            // earlier result.
            WorkBook = new WorkBook();
            WriteWordTable();
            // The scope sheet is written after the word sheet, so the word table is always the
            // first sheet in the file.
            WriteScope();
            // The workbook must be written to its temporary XML file before conversion, because
            // the converter reads only that file.
            WorkBook.WriteData();
            // The boolean result is dropped; callers inspect Result, and an exception during
            // conversion leaves Result as it was before the failed call.
            ConvertToExcel(WorkBook.XMLFile);
        }

        /// <summary>
        /// Writes a work sheet containing word statistics.
        /// There are three optional types of columns for each entity in scope:
        /// lengths, counts, and relative counts.
        /// Corresponding totals may be added.
        /// </summary>
        private void WriteWordTable()
        {
            // The report name is passed through ValidWorkSheetName because sheet names have length
            // and character limits in spreadsheet files.
            CurrentWorkSheet = WorkBook.NewSheet(ExcelHelper.ValidWorkSheetName(Parameters.ReportName));
            WriteTableHeader();
            WriteWords();
            CurrentWorkSheet.WriteData();
        }

        /// <summary>
        /// Write the table header.
        /// The first column contains the words, with a helping header,
        /// which is formated in bold.
        /// The other columns contain names of the entities in scope.
        /// </summary>
        private void WriteTableHeader()
        {
            // The header row is frozen so it stays visible while scrolling through the word rows.
            var headerRow = CurrentWorkSheet.NewFrozenRow();
            Cell firstCell = headerRow.NewCell(UiStrings.Global__Word.UiString());
            firstCell.IsFrozen = true;
            firstCell.Width = 24;
            firstCell.Bold = true;
            firstCell.WriteData();
            // Header columns must be added in the same order and under the same flags as the cells
            // in WriteTableRow and WriteRowTotal, or values shift under the wrong headings.
            if (Parameters.ExportWordLength)
            {
                headerRow.AddBoldCell(UiStrings.Global__Length.UiString(), 9);
            }

            // Add a column for each persisted document/quotation in scope.
            if (Parameters.ExportDetails)
            {
                // Headers iterate SortedEntities, the same order and selection the data rows use.
                foreach (Entity detailEntity in SortedEntities())
                {
                    if (Parameters.ExportAbsoluteCounts)
                    {
                        headerRow.AddBoldCell(GetEntityTerm(detailEntity), 16);
                    }

                    if (Parameters.ExportRelativeCounts)
                    {
                        headerRow.AddBoldCell(UiStrings.Global__〳Percent〵.UiString(), 9);
                    }
                }
            }

            if (Parameters.ExportRowTotals)
            {
                if (Parameters.ExportAbsoluteCounts)
                {
                    headerRow.AddBoldCell(UiStrings.Global__Total.UiString(), 9);
                }

                if (Parameters.ExportRelativeCounts)
                {
                    headerRow.AddBoldCell(UiStrings.Global__〳Percent〵.UiString(), 9);
                }
            }

            headerRow.WriteData();
        }

        /// <summary>
        /// Write the row for each of the words.
        /// </summary>
        private void WriteWords()
        {
            // Rows are ordered by word text using the default string comparison, independent of
            // any sort applied in the grid.
            var sortedWords = Words.OrderBy(w => w.Text);
            foreach (Word wordCount in sortedWords)
            {
                WriteTableRow(wordCount);
            }

            if (Parameters.ExportColumnTotals)
            {
                WriteRowTotal();
            }
        }

        /// <summary>
        /// Write the row representing a particular word.
        /// Three types of column for each entity displaying
        /// the word's length, its absolute counts, and its
        /// relative count compared to the total word counts per
        /// entity.
        /// </summary>
        /// <param name="rowIitem"></param>
        private void WriteTableRow( Word rowIitem)
        {
            var dataRow = CurrentWorkSheet.NewRow();
            string word = rowIitem.Text;
            Cell firstCell = dataRow.NewCell(word);
            firstCell.IsFrozen = true;
            firstCell.Width = 24;
            firstCell.Bold = true;
            firstCell.WriteData();
            // Length counts UTF-16 code units, so a character outside the basic plane counts as
            // two.
            if (Parameters.ExportWordLength)
            {
                dataRow.AddCell(word.Length, 9);
            }

            if (Parameters.ExportDetails)
            {
                foreach (Entity entity in SortedEntities())
                {
                    // Defaults of zero cover an entity without this word, and an entity missing
                    // from either dictionary.
                    int absoluteCount = 0;
                    double relativeCount = 0;
                    double totalEntityCount = 0;
                    Dictionary<string, Word> entityWordCounts = new Dictionary<string, Word>();
                    if (TotalWordsCountPerEntity.ContainsKey(entity))
                    {
                        totalEntityCount = TotalWordsCountPerEntity[entity];
                    }

                    if (WordsPerEntity.ContainsKey(entity))
                    {
                        entityWordCounts = WordsPerEntity[entity];
                        Word absoluteWordCount = null;
                        if (entityWordCounts.ContainsKey(word))
                        {
                            absoluteWordCount = entityWordCounts[word];
                        }

                        if (absoluteWordCount != null)
                        {
                            absoluteCount = absoluteWordCount.Weight;
                            // Guards division by zero for an entity with no words; relativeCount
                            // then stays 0.
                            if (totalEntityCount > 0)
                            {
                                // A fraction, not a percentage: 3 occurrences out of 200 words
                                // gives 0.015, shown with two decimals as 0.02.
                                relativeCount = absoluteCount / totalEntityCount;
                            }
                        }
                    }

                    if (Parameters.ExportAbsoluteCounts)
                    {
                        dataRow.AddCell(absoluteCount, 16);
                    }

                    if (Parameters.ExportRelativeCounts)
                    {
                        // Two-decimal formatting hides small shares; anything below 0.005 appears
                        // as 0.00.
                        dataRow.AddCell(relativeCount, 9, 2, CellFormat.Decimal);
                    }
                }
            }

           
            if (Parameters.ExportRowTotals)
            {
                if (Parameters.ExportAbsoluteCounts)
                {
                    dataRow.AddCell(rowIitem.Weight, 9);
                }

                if (Parameters.ExportRelativeCounts)
                {
                    // Cast to double to avoid integer division; a weight of 5 with TotalWordCount
                    // 1000 gives 0.005. A TotalWordCount of zero yields infinity or NaN, not an
                    // exception.
                    dataRow.AddCell((double)rowIitem.Weight / TotalWordCount, 9, 2, CellFormat.Decimal);
                }
            }

            dataRow.WriteData();
        }

        /// <summary>
        /// Write the bottom row containing column totals.
        /// </summary>
        private void WriteRowTotal()
        {
            // Only reached after WriteWordTable has created a sheet, so this guard returns only if
            // that step was skipped.
            if (CurrentWorkSheet == null)
            {
                return;
            }

            int totalAbsoluteCount = 0;
            // Sums every entity's total, including entities absent from DetailEntities, so the
            // grand total can differ from the sum of the visible per-entity totals.
            foreach (var twpe in TotalWordsCountPerEntity)
            {
                totalAbsoluteCount += twpe.Value;
            }

            var bottomRow = CurrentWorkSheet.NewRow();
            // Width 24 matches the word column above so the label aligns with it.
            bottomRow.AddBoldCell(UiStrings.Global__Total.UiString(), 24);

            if (Parameters.ExportWordLength)
            {
                // Empty placeholder keeps the following totals aligned under their headers when
                // the length column exists.
                bottomRow.AddEmptyCell(9);
            }

            if (Parameters.ExportDetails)
            {
                foreach (Entity entity in SortedEntities())
                {
                    int totalCount = 0;
                    if (TotalWordsCountPerEntity.ContainsKey(entity))
                    {
                        totalCount = TotalWordsCountPerEntity[entity];
                    }

                    if (Parameters.ExportAbsoluteCounts)
                    {
                        bottomRow.AddCell(totalCount, 16);
                    }

                    if (Parameters.ExportRelativeCounts)
                    {
                        // Each entity's share column sums to 1 by definition, so 1.0 is written
                        // instead of being summed from the rows.
                        bottomRow.AddCell(1.0, 9, 2, CellFormat.Decimal);
                    }

                }
            }


            if (Parameters.ExportRowTotals)
            {
                if (Parameters.ExportAbsoluteCounts)
                {
                    bottomRow.AddCell(totalAbsoluteCount, 16);
                }

                if (Parameters.ExportRelativeCounts)
                {
                    bottomRow.AddCell(1.0, 9, 2, CellFormat.Decimal);

                }

            }
            bottomRow.WriteData();
        }

        /// <summary>
        /// Write the word sheet containing the scope information.
        /// This sheet may be left out via an appropriate parameter setting.
        /// </summary>
        private void WriteScope()
        {
            // A null MetaData means the information sheet is not wanted; the workbook then holds
            // only the word sheet.
            if (Parameters == null || Parameters.MetaData == null)
            {  return;}

            CurrentWorkSheet = WorkBook.NewSheet(UiStrings.Global__Info.UiString());
            Parameters.MetaData.ExportToExcel(CurrentWorkSheet);
            CurrentWorkSheet.WriteData();
        }

        /// <summary>
        /// Get the term which is displayed in the scope column.
        /// This could be the name of a document or group, or the
        /// unique identifier for a quotation.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private string GetEntityTerm(Entity entity)
        {
            // Quotations are shown by their display number, since a quotation may not have a
            // distinctive name.
            if (entity is Quotation quotation)
            {
                return quotation.DisplayNumber;
            }

            return entity.Name;
        }

        /// <summary>
        /// Call Aspose to create an Excel file from the temporary XML container.
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns>true, if file successfully written, false otherwise</returns>
        private bool ConvertToExcel(string xmlPath)
        {
            bool returnValue = true;
            try
            {
                AsposeExcelExporter excelExporter = new AsposeExcelExporter(xmlPath, ExcelFileName, SpreadSheetFormats.StandardExcelFormat);
                excelExporter.Export();
                Result = excelExporter.Result;
                if (Result.Result == ResultType.OK)
                {
                    // An OK result is checked against the file's presence on disk as well.
                    returnValue = File.Exists(ExcelFileName);
                }
                else
                {
                    returnValue = false;
                }
            }

            catch (Exception)
            {
                returnValue = false;
            }

            finally
            {
                // Runs on success and failure, so the temporary XML is not left behind after an
                // exception.
                DeleteTempFile(xmlPath);
            }

            return returnValue;
        }

        /// <summary>
        /// Delete the temporary xml file generated for the export. 
        /// </summary>
        /// <param name="filename"></param>
        private void DeleteTempFile(string filename)
        {
            // The delete is attempted once per entry, even after a success; a missing file makes
            // File.Delete return without error, so later attempts are harmless.
            int[] delays = { 0, 5, 50, 500 };
            for (int i = 0; i < delays.Length; i++)
            {
                try
                {   File.Delete(filename);  }

                catch (Exception)
                {
                    // Collecting and finalizing can release file handles still held by
                    // unreferenced objects before the next attempt.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // Waits grow from 0 to 500 ms between tries; a failure on the last try is
                    // swallowed, leaving the file in place.
                    Thread.Sleep(delays[Math.Min(i, delays.Length - 1)]);
                }
            }
        }

        /// <summary>
        /// Sort the entities according to the Classification setting in the parameter object.
        /// Allowed classifications are alphabetical (default), and by Documents order (or 
        /// Quotation order).
        /// </summary>
        /// <returns></returns>
        private Entity[] SortedEntities()
        {
            Entity[] sortedEntities;
            if (Parameters.Classification == ScopeClassification.ByDocumentOrder)
            {
                // Only documents survive this filter; groups or quotations in scope are dropped
                // from the detail columns of the data rows.
                sortedEntities = DetailEntities.OfType<Document>()
                    .OrderBy(d => d.Number)
                    .ToArray();
                return sortedEntities;
            }

            if (Parameters.Classification == ScopeClassification.ByQuotationOrder)
            {
                // Only quotations survive this filter, ordered by their reference comparer rather
                // than by name.
                sortedEntities = DetailEntities.OfType<Quotation>()
                    .OrderBy(q => q, Quotation.ReferenceComparer)
                    .ToArray();
                return sortedEntities;
            }

            // The default order is alphabetical by name, applied to every entity type.
            return DetailEntities
                .OrderBy(e => e.Name)
                .ToArray();
        }

        private ElraVanExcelHelper Helper = new ElraVanExcelHelper();

        /// <summary>
        /// The result of Aspose calls
        /// </summary>
        public RENVETIXExcelWriterResult Result { get; private set; }

        /// <summary>
        /// The export paramter, containing flags for left-out columns.
        /// </summary>
        private ExcelExportParameter Parameters;

        /// <summary>
        /// The words to be exported. This respects any filters currently applied
        /// in the word table. E.g excluding the exclusion list 
        /// </summary>
        private List<Word> Words;

        /// <summary>
        /// A Dictionary which holds the uniquer words for each scope entity.
        /// </summary>
        private Dictionary<Entity, Dictionary<string, Word>> WordsPerEntity;

        /// <summary>
        /// A Dictionary that stores the sum of all words of each entitiy.
        /// </summary>
        private Dictionary<Entity, int> TotalWordsCountPerEntity;

        /// <summary>
        /// A computational sum of all the Word counts.
        /// </summary>
        private int TotalWordCount;


        /// <summary>
        /// The entities, documents/quotation/groups
        /// </summary>
        private Entity[] DetailEntities;

        /// <summary>
        /// Path and name of the exported file.
        /// </summary>
        private string ExcelFileName;

        /// <summary>
        /// WorkBook object, which represents Excel file structure
        /// as temporary XML.
        /// </summary>
        WorkBook WorkBook;

        /// <summary>
        /// The Worksheet actually written to.
        /// </summary>
        protected WorkSheet CurrentWorkSheet;



      
    }
}
