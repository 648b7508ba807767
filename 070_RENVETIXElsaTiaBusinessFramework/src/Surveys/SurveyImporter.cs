/*
 * Runs a staged import of a survey spreadsheet. Start guesses a type for each column and returns
 * options plus a short preview of each column. Update re-derives the types after one change to
 * those options, and Finish or FinishAsSurveyTable build the result from the confirmed options.
 * Each stage calls Process() on the parser again and reads its first sheet, normalizing a
 * two-header-row layout first when asked. The caller carries state between stages in the
 * SurveyImportOptions it passes back, and type labels are paired with sheet columns by their
 * position in SortedColumnLabels().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using NLog;

using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    /// <summary>
    /// An instance is bound to one source file; apart from the work directory, the column-type
    /// state lives in the options objects passed in and out.
    /// </summary>
    public class SurveyImporter
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Trailing clarifying suffix produced by <see cref="MakeNamesDistinct"/> (e.g. "Clara (2)"), which is
        /// then peeled off so repeats of an already-numbered name don't chain (Clara (2), Clara (2) (2), …).
        /// </summary>
        private static readonly Regex UniqueNameSuffixRegex =
            new Regex(@"^(.*\S)\s\((\d+)\)$", RegexOptions.Compiled);

        /// <summary>
        /// Number of data cells that must each split into two or more answers before a column is
        /// guessed as multiple-answers; one such cell alone is not enough.
        /// </summary>
        private const int MinimumCellCountWithMultipleAnswers = 2;

        /// <summary>
        /// Created once for the file and separator given to the constructor; every stage calls
        /// Process() on it before reading Cells.
        /// </summary>
        private readonly SpreadsheetParser SpreadsheetParser;
        private string _WorkDirectory;

        public string WorkDirectory
        {
            // Fixed on first read to a GUID-named folder under the system temp path, so every case
            // file this instance writes goes into one folder; assigning null makes the next read
            // pick a new folder.
            get => _WorkDirectory ?? (_WorkDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                                                          Guid.NewGuid().ToString()));
            set => _WorkDirectory = value;
        }

        public SurveyImporter(string originalFileName, char csvSeparator = ';')
        {
            // Nothing is parsed here; parsing happens in each stage call.
            SpreadsheetParser = new SpreadsheetParser(originalFileName, csvSeparator);
        }

        /// <summary>
        /// Returns the guessed options with a per-label preview; passing earlier options back keeps
        /// their types, since guessing only runs while every type is Undefined.
        /// </summary>
        public (SurveyImportOptions, Dictionary<string, SurveyColumnContents>) Start(
            SurveyImportOptions initialOptions = null)
        {
            SpreadsheetParser.Process();

            var cells = SpreadsheetParser.Cells;

            // No sheet at all: return empty options with zero columns and no previews instead of
            // indexing into Cells.
            if (cells.Count < 1)
                return (new SurveyImportOptions(0, false, SurveyColumnMultipleAnswersSeparator.Comma, ';'),
                    new Dictionary<string, SurveyColumnContents>());

            var sheet = cells[0];

            // The first sheet has no rows, so there is no header row to count columns from; same
            // empty result.
            if (sheet.Count < 1)
                return (new SurveyImportOptions(0, false, SurveyColumnMultipleAnswersSeparator.Comma, ';'),
                    new Dictionary<string, SurveyColumnContents>());

            // The column count comes from the header row alone, and later lookups such as
            // NonEmptyCellContentsInColumn index data rows at these positions directly.
            var numColumns = sheet[0].Count;

            if (initialOptions == null)
                initialOptions = new SurveyImportOptions(numColumns, false,
                    SurveyColumnMultipleAnswersSeparator.Comma, ';');

            // Only an empty map is seeded, with one Undefined entry per column label; a map the
            // caller supplies is left as it is.
            if (initialOptions.ColumnTypesByLabel.Count == 0)
            {
                for (var i = 0; i < numColumns; i++)
                {
                    var columnLabel = SurveyColumn.LabelForIndex(i);
                    initialOptions.ColumnTypesByLabel.Add(columnLabel, SurveyColumnType.Undefined);
                }
            }

            // With two header rows the sheet is first normalized to one header row, and any label
            // the normalized sheet lacks is removed from the caller's options in place, so type
            // guessing sees matching labels.
            if (initialOptions.HasSecondaryHeaderRow)
            {
                var (normalizedSheet, sourceLabels, anyInvalidMultipleAnswers) =
                    SurveyNormalizer.NormalizedSheetFromTwoHeaderRowSheet(sheet, initialOptions.AnswersSeparator);

                sheet = normalizedSheet;

                if (anyInvalidMultipleAnswers)
                    Log.Warn("Some answers to one or more multiple-answers question contain the multiple-answers separator character.");

                RemoveUnusedLabels(initialOptions, sourceLabels);
            }

            // Types are computed on the possibly normalized sheet and wrapped in fresh options;
            // the preview uses the same sorted labels, so each preview entry lines up with its
            // column.
            var options = new SurveyImportOptions(StartColumnTypesFromSheet(sheet, initialOptions),
                initialOptions.HasSecondaryHeaderRow, initialOptions.AnswersSeparator, ';');

            var contents = ColumnContentsFromSheet(sheet, options.SortedColumnLabels());

            // (options, contents)
            return (options, contents);
        }

        /// <summary>
        /// Only the header-row and separator parts of the update are read here; a column-type
        /// update is applied later, in UpdatedColumnTypesFromSheet.
        /// </summary>
        public (SurveyImportOptions, Dictionary<string, SurveyColumnContents>) Update(SurveyImportOptions currentOptions,
            SurveyImportUpdate update)
        {
            var updatedHasSecondaryHeaderRow = currentOptions.HasSecondaryHeaderRow;

            // The new header-row setting takes effect before parsing, so the sheet below is
            // normalized (or not) by the new value rather than the old one.
            if (update is SurveyImportHeaderRowCountUpdate headerRowCountUpdate)
                updatedHasSecondaryHeaderRow = headerRowCountUpdate.HasSecondaryHeaderRow;
            
            var updatedAnswersSeparator = currentOptions.AnswersSeparator;

            // Likewise, normalization and type guessing below use the new separator.
            if (update is SurveyImportAnswersSeparatorUpdate answersSeparatorUpdate)
                updatedAnswersSeparator = answersSeparatorUpdate.AnswersSeparator;

            SpreadsheetParser.Process();

            var sheet = SpreadsheetParser.Cells[0];

            if (updatedHasSecondaryHeaderRow)
            {
                var (normalizedSheet, sourceLabels, anyInvalidMultipleAnswers) =
                    SurveyNormalizer.NormalizedSheetFromTwoHeaderRowSheet(sheet, updatedAnswersSeparator);

                sheet = normalizedSheet;

                if (anyInvalidMultipleAnswers)
                    Log.Warn("Some answers to one or more multiple-answers question contain the multiple-answers separator character.");

                // This prunes the caller's currentOptions map in place, before
                // UpdatedColumnTypesFromSheet reads that same map.
                RemoveUnusedLabels(currentOptions, sourceLabels);
            }

            var options = new SurveyImportOptions(UpdatedColumnTypesFromSheet(sheet, currentOptions, update),
                updatedHasSecondaryHeaderRow, updatedAnswersSeparator, ';');

            var contents = ColumnContentsFromSheet(sheet, options.SortedColumnLabels());

            // (options, contents)
            return (options, contents);
        }

        /// <summary>
        /// Builds one SurveyCase per data row from the confirmed options, each with its own file
        /// path under WorkDirectory.
        /// </summary>
        public Survey Finish(SurveyImportOptions finalOptions)
        {
            SpreadsheetParser.Process();

            var sheet = SpreadsheetParser.Cells[0];

            if (sheet == null)
            {
                Log.Warn("Failed to parse spreadsheet.");
                return null;
            }

            if (finalOptions.HasSecondaryHeaderRow)
            {
                var (normalizedSheet, sourceLabels, _) = SurveyNormalizer.NormalizedSheetFromTwoHeaderRowSheet(sheet,
                    finalOptions.AnswersSeparator);

                sheet = normalizedSheet;

                RemoveUnusedLabels(finalOptions, sourceLabels);
            }
            
            // Column infos read the header row, so this must run before the header is removed on
            // the next line; Undefined columns become Ignored here.
            var columnInfos = ColumnInfosFromSheet(sheet, finalOptions);
            sheet.RemoveAt(0); // remove header row

            // cases
            var workDirectory = WorkDirectory; 
            // The folder is created if missing before any case is given a path in it.
            if (!System.IO.Directory.Exists(workDirectory))
                System.IO.Directory.CreateDirectory(workDirectory);

            // After the header is removed, rowIndex is 0 for the first data row, so its file is
            // Case#1.atext3, the second row's is Case#2.atext3, and so on.
            var cases = sheet.Select((rowContents, rowIndex) => new SurveyCase(columnInfos, finalOptions.AnswersSeparator,
                                            rowContents.Select(cell => cell.Text).ToList(), rowIndex,
                                            System.IO.Path.Combine(workDirectory, $"Case#{rowIndex + 1}.atext3")))
                                        .ToList();

            return new Survey(cases);
        }

        /// <summary>
        /// Builds the new survey code table format. Parallel to
        /// <see cref="Finish"/>, but emits a
        /// <see cref="SurveyTable"/> directly: each planned column becomes a
        /// <see cref="Question"/> and each data row a <see cref="Participant"/>; codes and quotations are then
        /// populated from the answers.
        /// Returns <c>null</c> if the spreadsheet could not be parsed.
        /// </summary>
        public SurveyTable FinishAsSurveyTable(SurveyImportOptions finalOptions)
        {
            SpreadsheetParser.Process();

            // No sheet parsed: log and return null instead of indexing an empty list.
            if (SpreadsheetParser.Cells.Count == 0)
            {
                Log.Warn("Failed to parse spreadsheet.");
                return null;
            }

            var sheet = SpreadsheetParser.Cells[0];

            // A sheet with no rows has no header to plan columns from.
            if (sheet == null || sheet.Count == 0)
            {
                Log.Warn("Failed to parse spreadsheet.");
                return null;
            }

            if (finalOptions.HasSecondaryHeaderRow)
            {
                var (normalizedSheet, sourceLabels, _) = SurveyNormalizer.NormalizedSheetFromTwoHeaderRowSheet(sheet,
                    finalOptions.AnswersSeparator);

                sheet = normalizedSheet;

                RemoveUnusedLabels(finalOptions, sourceLabels);
            }

            var allColumnInfos = ColumnInfosFromSheet(sheet, finalOptions);
            // Planning drops Ignored columns and collapses several Name columns into one; if no
            // column is Name, a blank Name column with no source columns is put first.
            var plannedColumns = EnforceSingleNameColumn(PlanColumns(sheet, allColumnInfos));

            // Resolve each output column's actual (non-collection) cell type from the real data in its source
            // columns, so numbers/dates import as numbers/dates rather than text.
            var resolvedDataTypes =
                plannedColumns
                    .Select(plannedColumn => SurveyCellFactory.DataTypeFromClrType(
                        SurveyDataTableBuilder.DetectColumnType(
                            SampleValuesForColumns(sheet, plannedColumn.SourceColumnIndices))))
                    .ToList();

            // After EnforceSingleNameColumn there is exactly one Name output column, so FindIndex
            // always finds it; its position drives the Case N fallback and name de-duplication.
            var nameColumnIndex = plannedColumns.FindIndex(plannedColumn => plannedColumn.Info.ColumnType == SurveyColumnType.Name);

            var table = new SurveyTable();

            // Questions are added in planned order, so question i and answer i of every
            // participant refer to the same output column.
            for (var columnPosition = 0; columnPosition < plannedColumns.Count; columnPosition++)
            {
                var plannedColumn = plannedColumns[columnPosition];
                var distinctValues = DistinctValuesForColumn(sheet, plannedColumn, finalOptions.AnswersSeparator);

                // distinctValues is null for columns that are not single- or multiple-answer
                // questions, so those questions get no closed code list.
                table.AddQuestion(new Question(plannedColumn.ColumnName, plannedColumn.Info.Comment,
                    plannedColumn.Info.ColumnType, resolvedDataTypes[columnPosition], distinctValues));
            }

            var answersByRow = new List<List<Answer>>(sheet.Count);

            // Row 0 is the header, so rowIndex starts at 1 and the first data row's fallback name
            // is "Case 1".
            for (var rowIndex = 1; rowIndex < sheet.Count; rowIndex++)
            {
                var sheetRow = sheet[rowIndex];
                var defaultCaseNumber = rowIndex;
                var answers = new List<Answer>(plannedColumns.Count);

                for (var columnPosition = 0; columnPosition < plannedColumns.Count; columnPosition++)
                {
                    // A combined Name group comes back space-joined; a single column comes back
                    // raw, even if it holds only whitespace.
                    var cellText = TextForColumn(sheetRow, plannedColumns[columnPosition].SourceColumnIndices);

                    Answer answer;

                    if (columnPosition == nameColumnIndex && string.IsNullOrWhiteSpace(cellText))
                    {
                        // An empty Name cell (typically the case-designation/identifier of a case that wasn't completed)
                        // takes over the role of the case number.
                        answer = Answer.OfString($"Case {defaultCaseNumber}");
                    }
                    else
                    {
                        // Every other cell is built from its text with the data type detected for
                        // its column.
                        answer = SurveyCellFactory.CreateCell(cellText, resolvedDataTypes[columnPosition]);
                    }

                    answers.Add(answer);
                }

                answersByRow.Add(answers);
            }

            // De-duplication needs every name, including the Case N fallbacks, so it runs only
            // after all rows are built.
            MakeNamesDistinct(answersByRow, nameColumnIndex);

            foreach (var participantAnswers in answersByRow)
                table.AddParticipant(new Participant(participantAnswers));

            // Runs last, once every question and participant is in the table.
            SurveyCodeAndQuotationBuilder.Populate(table, finalOptions.AnswersSeparator);

            return table;
        }

        /// <summary>
        /// Removes the type map entries whose labels the normalized sheet no longer has.
        /// </summary>
        private static void RemoveUnusedLabels(SurveyImportOptions options, IList<string> sourceLabels)
        {
            // The keys to drop are copied with ToList first, because removing entries from a
            // Dictionary while enumerating its Keys throws; the options object is changed in
            // place.
            foreach (var unusedLabel in options.ColumnTypesByLabel.Keys.Except(sourceLabels).ToList())
                options.ColumnTypesByLabel.Remove(unusedLabel);
        }

        /// <summary>
        /// Makes participant names distinct by **appending a suffix** to repeated names. The first occurrence of a
        /// name is kept unchanged; later occurrences get a parenthesized number (" (2)", " (3)", … so "Clara" →
        /// "Clara (2)"). Skipped when there is no Name column. Absent names are already replaced earlier (by "Case N").
        /// </summary>
        private static void MakeNamesDistinct(List<List<Answer>> answersByRow, int nameColumnIndex)
        {
            if (nameColumnIndex < 0)
                return;

            // Names are compared trimmed and case-insensitively, so "clara " and "Clara" count as
            // the same name; first occurrences are never renamed.
            var taken = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            var repeatedRowIndices = new List<int>();

            // This first pass registers every first occurrence before any suffix is chosen, so a
            // "Clara (2)" in a later row already blocks that suffix for an earlier repeat of
            // "Clara".
            for (var rowIndex = 0; rowIndex < answersByRow.Count; rowIndex++)
            {
                var name = answersByRow[rowIndex][nameColumnIndex].Value.Trim();

                if (!taken.Add(name))
                    repeatedRowIndices.Add(rowIndex);
            }

            // Track, per base name, the highest suffix handed out so far: e.g. the first repeat gets suffix 2
            // (unless something already uses that exact name — then we move up until a free slot is found),
            // the second repeat of the same name gets 3, and so on.
            //
            // A repeated name that already carries a parenthesized number (e.g. "Clara (2)") continues numbering
            // from that number on its base name ("Clara (3)", …) instead of getting another suffix appended.
            var suffixCounterByBase = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);

            // Trace for the rows "Clara", "Clara", "Clara (2)", "Clara": the repeats are rows 1
            // and 3; row 1 tries "Clara (2)", finds it taken and gets "Clara (3)" with counter 3;
            // row 3 resumes from 3 and gets "Clara (4)".
            foreach (var rowIndex in repeatedRowIndices)
            {
                var originalName = answersByRow[rowIndex][nameColumnIndex].Value.Trim();

                // Already-numbered name: strip an existing trailing " (n)" down to "Clara" so repeating
                // "Clara (2)" yields "Clara (3)", "Clara (4)" …
                var firstRepeat = 1;
                var baseName = originalName;
                var existingSuffixMatch = UniqueNameSuffixRegex.Match(originalName);

                // TryParse fails on digit runs too large for an int, so such a name is handled as
                // unnumbered, with the whole text as its base.
                if (existingSuffixMatch.Success && int.TryParse(existingSuffixMatch.Groups[2].Value, out var existingSuffix))
                {
                    baseName = existingSuffixMatch.Groups[1].Value;
                    firstRepeat = existingSuffix;
                }

                // A parsed suffix of 0 or 1 counts as no suffix: the counter is then keyed by the
                // full original name while the candidate is built from the stripped base, so a
                // repeated "Clara (1)" becomes "Clara (2)" if that name is free.
                var existingNameHasSuffix = firstRepeat > 1;

                // Plain repeats resume after the highest suffix already handed out for that exact
                // name; numbered repeats start from their own number and never update the counter.
                if (!existingNameHasSuffix && suffixCounterByBase.TryGetValue(originalName, out var counter))
                    firstRepeat = counter;

                string candidateName;

                do
                {
                    // Math.Max keeps the first candidate at (2) or higher even when the starting
                    // number is 0 or 1.
                    firstRepeat = Math.Max(firstRepeat + 1, 2);
                    candidateName = $"{baseName} ({firstRepeat})";
                }
                while (taken.Contains(candidateName));

                // Reserving the new name stops any later repeat from landing on it.
                taken.Add(candidateName);

                if (!existingNameHasSuffix)
                    suffixCounterByBase[originalName] = firstRepeat;

                // The new name replaces the answer as a string answer.
                answersByRow[rowIndex][nameColumnIndex] = Answer.OfString(candidateName);

                Log.Info("The name of participant {0} repeats an earlier one; a suffix makes it distinct.", rowIndex + 1);
            }
        }

        /// <summary>
        /// Determines the output columns: each non-ignored spreadsheet column is its own output
        /// column, except that ALL Name-typed columns collapse into a single output column whose name is the
        /// concatenation of their headers with spaces (blank headers skipped). The collapsed column is placed at
        /// the first Name column's position and carries every contributing spreadsheet column index, in order,
        /// to be joined with a space at case time.
        /// </summary>
        private static List<PlannedColumn> PlanColumns(IList<IList<SpreadsheetCell>> sheet,
            IReadOnlyList<SurveyColumnInfo> allColumnInfos)
        {
            // Pair each info with its source column index, dropping ignored columns.
            var included = allColumnInfos
                .Select((info, columnIndex) => (info, columnIndex))
                .Where(x => x.info.ColumnType != SurveyColumnType.Ignored)
                .ToList();

            // Headers are read by source index with a bounds check, so a header row shorter than
            // the info list yields blank headers instead of an exception.
            var headerRow = sheet[0];
            var nameColumnIndices = included.Where(x => x.info.ColumnType == SurveyColumnType.Name)
                .Select(x => x.columnIndex)
                .ToList();

            var plannedColumns = new List<PlannedColumn>();
            var nameGroupAdded = false;

            // Example: Name "First", question "Q1", Name "Last", then an ignored column give two
            // outputs: "First Last" from columns 0 and 2, then "Q1" from column 1; the second Name
            // column adds nothing of its own.
            foreach (var (info, columnIndex) in included)
            {
                // A lone Name column takes the ordinary branch and keeps its own header.
                if (info.ColumnType == SurveyColumnType.Name && nameColumnIndices.Count > 1)
                {
                    if (!nameGroupAdded)
                    {
                        // Each header is stripped on its own and blank ones are skipped, so only
                        // the non-blank headers are joined.
                        var combinedHeader = string.Join(" ", nameColumnIndices
                            .Select(i => SurveyDataTableBuilder.StripHeaderText(i < headerRow.Count
                                ? headerRow[i].Text
                                : string.Empty))
                            .Where(s => !string.IsNullOrEmpty(s)));

                        if (string.IsNullOrEmpty(combinedHeader))
                            combinedHeader = SurveyColumnType.Name.ToString();

                        // The combined column takes the first Name column's info and sits at its
                        // position.
                        plannedColumns.Add(new PlannedColumn(info, combinedHeader, nameColumnIndices));
                        nameGroupAdded = true;
                    }
                }
                else
                {
                    var columnName = SurveyDataTableBuilder.StripHeaderText(
                        columnIndex < headerRow.Count ? headerRow[columnIndex].Text : string.Empty);

                    // The fallback counts output positions, not source indices: a blank header
                    // that becomes the third planned column is named Column3.
                    if (string.IsNullOrEmpty(columnName))
                        columnName = $"Column{plannedColumns.Count + 1}";

                    plannedColumns.Add(new PlannedColumn(info, columnName, new List<int> { columnIndex }));
                }
            }

            return plannedColumns;
        }

        /// <summary>
        /// Guarantees a Name output column by synthesizing one as the first column if planning produced none,
        /// so every participant has a name.
        /// </summary>
        private static List<PlannedColumn> EnforceSingleNameColumn(List<PlannedColumn> plannedColumns)
        {
            // Inserting at position 0 shifts every planned column right; the data types and
            // questions are built from this list afterwards, so they stay aligned.
            if (!plannedColumns.Any(plannedColumn => plannedColumn.Info.ColumnType == SurveyColumnType.Name))
            {
                var nameInfo = new SurveyColumnInfo(SurveyColumnType.Name, SurveyColumnType.Name.ToString());
                // An empty source list makes TextForColumn return an empty string for every row,
                // so every participant later gets the "Case N" name.
                plannedColumns.Insert(0, new PlannedColumn(nameInfo, SurveyColumnType.Name.ToString(), new List<int>()));

                Log.Info("No Name column was assigned; synthesized one as the first column.");
            }

            return plannedColumns;
        }

        /// <summary>
        /// Gathers the non-empty data (non-header) cells of the given source columns across all rows, for type
        /// detection.
        /// </summary>
        private static List<string> SampleValuesForColumns(IList<IList<SpreadsheetCell>> sheet, IReadOnlyList<int> sourceColumnIndices)
        {
            var values = new List<string>();

            // Values from each source column are pooled one column after another, so a combined
            // Name group is typed from its parts rather than the joined text; rows too short for a
            // column are skipped, and an empty index list gives an empty sample.
            foreach (var sourceColumnIndex in sourceColumnIndices)
            {
                for (var rowIndex = 1; rowIndex < sheet.Count; rowIndex++)
                {
                    var sheetRow = sheet[rowIndex];

                    if (sourceColumnIndex >= sheetRow.Count)
                        continue;

                    var cellText = sheetRow[sourceColumnIndex].Text;

                    if (!string.IsNullOrWhiteSpace(cellText))
                        values.Add(cellText);
                }
            }

            return values;
        }

        /// <summary>
        /// Reads a sheet row's cell text for the given source column indices. For a multi-column (combined Name)
        /// group the non-blank cell texts are joined with a single space in column order, e.g. «a1», «a2» give
        /// «a1 a2».
        /// </summary>
        private static string TextForColumn(IList<SpreadsheetCell> sheetRow, IReadOnlyList<int> sourceColumnIndices)
        {
            // Only the joined path drops blank parts; the single-column path returns the cell text
            // as it is.
            if (sourceColumnIndices.Count == 1)
            {
                var columnIndex = sourceColumnIndices[0];
                return columnIndex < sheetRow.Count ? sheetRow[columnIndex].Text : string.Empty;
            }

            // With no indices, as for the synthesized Name column, joining nothing gives an empty
            // string.
            return string.Join(" ", sourceColumnIndices
                .Select(i => i < sheetRow.Count ? sheetRow[i].Text : string.Empty)
                .Where(v => !string.IsNullOrWhiteSpace(v)));
        }

        /// <summary>
        /// The closed code list for a question: the sorted, de-duplicated set of non-empty answer options across
        /// the column's data rows (split on the multiple-answers separator for multiple-answers questions).
        /// Returns <c>null</c> for non-Question columns.
        /// </summary>
        private static IReadOnlyList<string> DistinctValuesForColumn(IList<IList<SpreadsheetCell>> sheet,
            PlannedColumn plannedColumn, SurveyColumnMultipleAnswersSeparator answersSeparator)
        {
            var columnType = plannedColumn.Info.ColumnType;

            if (columnType != SurveyColumnType.QuestionSingleAnswer
                && columnType != SurveyColumnType.QuestionMultipleAnswers)
            {
                return null;
            }

            // Ordinal comparison keeps values that differ only in case apart and sorts them by
            // character code.
            var distinct = new SortedSet<string>(StringComparer.Ordinal);

            for (var rowIndex = 1; rowIndex < sheet.Count; rowIndex++)
            {
                var combinedText = TextForColumn(sheet[rowIndex], plannedColumn.SourceColumnIndices);

                // SplitAnswers is given the column type, so single-answer and multiple-answer
                // columns are both collected here.
                foreach (var value in SurveyColumn.SplitAnswers(combinedText, columnType, answersSeparator))
                    distinct.Add(value);
            }

            return new List<string>(distinct);
        }

        private static Dictionary<string, SurveyColumnType> StartColumnTypesFromSheet(IList<IList<SpreadsheetCell>> sheet,
            SurveyImportOptions initialOptions)
        {
            // Any type other than Undefined means the caller already chose types, and that same
            // dictionary is returned unchanged, skipping all guessing.
            if (!initialOptions.AreAllColumnsUndefined())
            {
                return initialOptions.ColumnTypesByLabel;
            }

            // One prefixed header cell is enough to type the whole sheet by prefixes.
            return sheet[0].Any(cell => TextHasPrefix(cell.Text))
                ? ColumnTypesFromColumnPrefixesInSheet(sheet, initialOptions.SortedColumnLabels())
                : ColumnTypesFromColumnContentsInSheet(sheet, initialOptions);
        }

        private static Dictionary<string, SurveyColumnType> UpdatedColumnTypesFromSheet(IList<IList<SpreadsheetCell>> sheet,
            SurveyImportOptions currentOptions, SurveyImportUpdate update)
        {
            // This is the caller's dictionary, not a copy, so the column-type branch changes
            // currentOptions in place.
            var columnTypesByLabel = currentOptions.ColumnTypesByLabel;

            if (update is SurveyImportColumnTypeUpdate columnTypeUpdate)
            {
                columnTypesByLabel[columnTypeUpdate.Label] = columnTypeUpdate.Type;
                return columnTypesByLabel;
            }

            if (update is SurveyImportHeaderRowCountUpdate headerRowCountUpdate)
            {
                var updatedHasSecondaryHeaderRow = headerRowCountUpdate.HasSecondaryHeaderRow;

                // An unchanged header-row setting keeps every type as it is.
                if (currentOptions.HasSecondaryHeaderRow == updatedHasSecondaryHeaderRow)
                    return columnTypesByLabel;

                var updatedColumnTypesByLabel = new Dictionary<string, SurveyColumnType>();

                foreach (var labelAndType in columnTypesByLabel)
                {
                    // Switching to two header rows turns Ignored back into Undefined so those
                    // columns are guessed again; switching back keeps Ignored, and Name and
                    // Comment always survive the re-guess below.
                    var type = updatedHasSecondaryHeaderRow && labelAndType.Value == SurveyColumnType.Ignored
                        ? SurveyColumnType.Undefined
                        : labelAndType.Value;

                    updatedColumnTypesByLabel.Add(labelAndType.Key, type);
                }

                var updatedOptions = new SurveyImportOptions(updatedColumnTypesByLabel, updatedHasSecondaryHeaderRow,
                    currentOptions.AnswersSeparator, ';');

                return ColumnTypesFromColumnContentsInSheet(sheet, updatedOptions);
            }

            if (update is SurveyImportAnswersSeparatorUpdate answersSeparatorUpdate)
            {
                // Prefix typing does not use the separator, so prefixed sheets are left alone, as
                // is an update that picks the same separator.
                var hasNoPrefix = sheet[0].All(cell => !TextHasPrefix(cell.Text));
                var answersSeparatorHasBeenChanged = currentOptions.AnswersSeparator != answersSeparatorUpdate.AnswersSeparator;

                if (hasNoPrefix && answersSeparatorHasBeenChanged)
                {
                    // Guesses under the old and the new separator are compared per label: a type
                    // that still equals the old guess is replaced by the new guess, and any other
                    // type is kept. For example, a column guessed SingleAnswer becomes
                    // MultipleAnswers if the new separator splits at least two of its cells.
                    var previousGuesses = ColumnTypesFromColumnContentsInSheet(sheet, currentOptions);

                    var updatedOptions = new SurveyImportOptions(
                        columnTypesByLabel, currentOptions.HasSecondaryHeaderRow,
                        answersSeparatorUpdate.AnswersSeparator, ';');

                    var updatedGuesses = ColumnTypesFromColumnContentsInSheet(sheet, updatedOptions);

                    columnTypesByLabel = columnTypesByLabel.ToDictionary(
                        labelAndType => labelAndType.Key,
                        labelAndType => labelAndType.Value == previousGuesses[labelAndType.Key]
                            ? updatedGuesses[labelAndType.Key] // fine to override previous guess
                            : labelAndType.Value); // to use user input preferentially over fallible auto-guess here
                }
            }

            // Other update kinds, and separator updates that skip the block above, return the
            // current types unchanged.
            return columnTypesByLabel;
        }

        private static bool TextHasPrefix(string cellContents)
        {
            var s = cellContents;

            if (s.Length == 0)
                return false;

            // Only the first character is looked up in SurveyColumn.TypesByPrefix; empty text
            // never counts as prefixed.
            var firstDistinctChar = s.ToCharArray()[0];

            return SurveyColumn.TypesByPrefix.ContainsKey(firstDistinctChar);
        }

        private static Dictionary<string, SurveyColumnType> ColumnTypesFromColumnPrefixesInSheet(
            IList<IList<SpreadsheetCell>> sheet, List<string> sortedColumnLabels)
        {
            // There is one type per header cell, paired with labels by position, so the header
            // must have at least as many cells as there are labels.
            var types = sheet[0].Select(cell => ColumnTypeForPrefix(cell.Text)).ToList();

            var dictionary = new Dictionary<string, SurveyColumnType>();

            for (var index = 0; index < sortedColumnLabels.Count; index++)
            {
                var columnLabel = sortedColumnLabels[index];
                dictionary.Add(columnLabel, types[index]);
            }

            return dictionary;
        }

        private static SurveyColumnType ColumnTypeForPrefix(string cellContents)
        {
            var s = cellContents;

            // An empty header gives Ignored; a first character missing from the prefix map gives
            // QuestionOpenEnded, so unmarked columns in a prefixed sheet become open-ended
            // questions.
            if (s.Length == 0)
                return SurveyColumnType.Ignored;

            var firstDistinctChar = s.ToCharArray()[0];

            var map = SurveyColumn.TypesByPrefix;

            return !map.ContainsKey(firstDistinctChar) ? SurveyColumnType.QuestionOpenEnded : map[firstDistinctChar];
        }

        private static Dictionary<string, SurveyColumnType> ColumnTypesFromColumnContentsInSheet(
            IList<IList<SpreadsheetCell>> sheet, SurveyImportOptions options)
        {
            var dictionary = new Dictionary<string, SurveyColumnType>();

            var firstRow = sheet[0];
            var sortedColumnLabels = options.SortedColumnLabels();

            for (var index = 0; index < sortedColumnLabels.Count; index++)
            {
                var columnLabel = sortedColumnLabels[index];
                // Ignored, Name and Comment are kept as chosen; every other current type,
                // including earlier question guesses, is recomputed from the data.
                var override_ = options.ColumnTypesByLabel[columnLabel];

                SurveyColumnType type;

                if (override_ == SurveyColumnType.Ignored || override_ == SurveyColumnType.Name || override_ == SurveyColumnType.Comment)
                {
                    type = override_;
                }
                else
                {
                    // A blank header makes the column Ignored whatever its data holds.
                    if (string.IsNullOrEmpty(firstRow[index].Text))
                    {
                        type = SurveyColumnType.Ignored;
                    }
                    else
                    {
                        // The checks run in this order, so a column with two multi-answer cells is
                        // MultipleAnswers even if its values also repeat. If no cell splits,
                        // "yes", "no", "yes" give SingleAnswer and "x", "y", "z" give
                        // QuestionOpenEnded.
                        var nonEmptyCellContents = NonEmptyCellContentsInColumn(index, sheet);

                        if (nonEmptyCellContents.Count == 0)
                        {
                            type = SurveyColumnType.Ignored;
                        }
                        else if (SingleCellsContainMultipleAnswersInColumn(nonEmptyCellContents, options.AnswersSeparator))
                        {
                            type = SurveyColumnType.QuestionMultipleAnswers;
                        }
                        else if (AtLeastTwoNonEmptyCellsMatchInColumn(nonEmptyCellContents))
                        {
                            type = SurveyColumnType.QuestionSingleAnswer;
                        }
                        else
                        {
                            type = SurveyColumnType.QuestionOpenEnded;
                        }
                    }
                }

                dictionary.Add(columnLabel, type);
            }

            return dictionary;
        }

        private static IList<string> NonEmptyCellContentsInColumn(int columnIndex,
            IEnumerable<IList<SpreadsheetCell>> sheet)
        {
            // The header row is skipped; only null or empty text is dropped, so whitespace-only
            // cells count as non-empty here.
            return sheet.Skip(1).Select(row => row[columnIndex].Text).ToList().FindAll(cellContents =>
                !string.IsNullOrEmpty(cellContents));
        }

        private static bool AtLeastTwoNonEmptyCellsMatchInColumn(IEnumerable<string> nonEmptyCellContents)
        {
            var nonEmptyCellContentsList = nonEmptyCellContents.ToList();
            // Fewer than two cells cannot repeat, and this early return also keeps Aggregate from
            // running on an empty sequence, which would throw.
            if (nonEmptyCellContentsList.Count < 2)
                return false;

            // Aggregate keeps the larger group (the later one on ties) and only its size is used;
            // grouping is by exact, case-sensitive text, so "Yes" and "yes" form separate groups.
            var numCellsInMostFrequentMatchGroup =
                nonEmptyCellContentsList.GroupBy(cellContents => cellContents).ToList()
                    .Aggregate((grouping1, grouping2) =>
                        grouping1.Count() > grouping2.Count() ? grouping1 : grouping2).Count();

            return numCellsInMostFrequentMatchGroup >= 2;
        }

        private static bool SingleCellsContainMultipleAnswersInColumn(
            IEnumerable<string> nonEmptyCellContents,
            SurveyColumnMultipleAnswersSeparator answersSeparator)
        {
            // Skip(1).Any() is true when a cell splits into two or more answers; the number of
            // such cells is compared with MinimumCellCountWithMultipleAnswers.
            return nonEmptyCellContents.Count(cellContents => SurveyColumn
                .SplitAnswers(cellContents, SurveyColumnType.QuestionMultipleAnswers, answersSeparator).Skip(1).Any())
                   >= MinimumCellCountWithMultipleAnswers;
        }

        private static Dictionary<string, SurveyColumnContents> ColumnContentsFromSheet(
            IList<IList<SpreadsheetCell>> sheet, List<string> sortedColumnLabels)
        {
            var dictionary = new Dictionary<string, SurveyColumnContents>();

            var headerRow = sheet[0];
            // The preview holds at most 10 data rows: a header plus 3 data rows gives 3 values per
            // column, and a header-only sheet gives none.
            var numTopDataRows = Math.Min(10, sheet.Count - 1);

            for (var index = 0; index < sortedColumnLabels.Count; index++)
            {
                var columnLabel = sortedColumnLabels[index];

                // Header and values are trimmed for display, and cells are read by column position
                // directly.
                var headerText = headerRow[index].Text.Trim();
                var topValues = new List<string>();

                for (var rowIndex = 1; rowIndex < 1 + numTopDataRows; rowIndex++)
                {
                    var sheetRow = sheet[rowIndex];
                    topValues.Add(sheetRow[index].Text.Trim());
                }

                var columnContents = new SurveyColumnContents(headerText, topValues);

                dictionary.Add(columnLabel, columnContents);
            }

            return dictionary;
        }

        private static List<SurveyColumnInfo> ColumnInfosFromSheet(IList<IList<SpreadsheetCell>> sheet,
            SurveyImportOptions options)
        {
            var map = new Dictionary<string, SurveyColumnType>();
            foreach (var labelAndType in options.ColumnTypesByLabel)
            {
                // Columns never given a type are imported as Ignored.
                var type = labelAndType.Value == SurveyColumnType.Undefined ? SurveyColumnType.Ignored : labelAndType.Value;
                map[labelAndType.Key] = type;
            }

            var columnInfos = new List<SurveyColumnInfo>();

            var headerRow = sheet[0];
            var sortedColumnLabels = options.SortedColumnLabels();
            
            // Infos come out in sorted-label order, one per label, so entry i describes sheet
            // column i; PlanColumns relies on this when it pairs infos with source indices.
            for (var index = 0; index < sortedColumnLabels.Count; index++)
            {
                var columnLabel = sortedColumnLabels[index];
                var type = map[columnLabel];
                var cell = headerRow[index];

                var columnInfo = new SurveyColumnInfo(type, cell.Text);

                columnInfos.Add(columnInfo);
            }

            return columnInfos;
        }

        /// <summary>
        /// One output column of the planned sheet: the (possibly combined, in the case of the Name group) column info,
        /// its output name, and the source columns whose cells populate it (more than one only for the collapsed
        /// Name group, joined with a space at case time).
        /// </summary>
        private sealed class PlannedColumn
        {
            public SurveyColumnInfo Info { get; }
            public string ColumnName { get; }
            /// <summary>
            /// Empty for the synthesized Name column; more than one entry only for a collapsed Name
            /// group.
            /// </summary>
            public IReadOnlyList<int> SourceColumnIndices { get; }

            public PlannedColumn(SurveyColumnInfo info, string columnName, IReadOnlyList<int> sourceColumnIndices)
            {
                Info = info;
                ColumnName = columnName;
                SourceColumnIndices = sourceColumnIndices;
            }
        }
    }
}
