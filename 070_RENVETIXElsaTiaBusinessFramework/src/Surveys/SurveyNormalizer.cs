/*
 * Flattens a survey sheet with two header rows into one with a single header row. It returns the
 * new grid, an original column label for each output column, and a flag for separator trouble. A
 * right-to-left scan first records, for each column with a primary header, how many following
 * columns carry only a secondary header. A left-to-right walk then handles each such group: it
 * copies it unchanged, merges it with a fallback, joins it into one multiple-answers column, or
 * splits it into columns whose headers combine both header texts. Output rows are filled by
 * appending cells in column order, so every kept row must get exactly one cell per output column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    public static class SurveyNormalizer
    {
        private const int PrimaryHeaderRowIndex = 0;
        private const int SecondaryHeaderRowIndex = 1;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Requires at least two rows, and every row at least as long as the primary header row,
        /// since all rows are indexed by its column positions. answersSeparatorMisconfigured is
        /// true when any secondary header text examined in a multi-column group contains the
        /// multiple-answers separator character.
        /// </summary>
        public static (IList<IList<SpreadsheetCell>> normalizedSheet, 
            IList<string> columnLabels, bool answersSeparatorMisconfigured) 
            NormalizedSheetFromTwoHeaderRowSheet(
            IList<IList<SpreadsheetCell>> originalSheet,
            SurveyColumnMultipleAnswersSeparator multipleAnswersSeparator)
            {
            var primaryHeaderRow = originalSheet[PrimaryHeaderRowIndex];
            var secondaryHeaderRow = originalSheet[SecondaryHeaderRowIndex];
            var originalColumnCount = primaryHeaderRow.Count;
            var originalColumnLabels = new List<string>();
            for (var i = 0; i < originalColumnCount; i++)
                {
                var label = SurveyColumn.LabelForIndex(i);
                originalColumnLabels.Add(label);
                }
            // Maps each label whose column has a primary header to the length of the run of
            // directly following columns with an empty primary but non-empty secondary header;
            // columns without a primary header get no entry.
            var originalExtensionTallies = new Dictionary<string, int>();
            var currentExtensionTally = 0;
            // Scanning right to left lets the tally grow over a run before its owner is reached.
            // Example: primary Q1,'','',Q2 with secondary a,b,c,x gives Q2 0 and Q1 2; with an
            // empty third secondary, the run is cut there and Q1 gets 1.
            for (var i = originalColumnCount - 1; i >= 0; i--)
                {
                var primaryEmpty = String.IsNullOrEmpty(primaryHeaderRow[i].Text);
                var secondaryEmpty = String.IsNullOrEmpty(secondaryHeaderRow[i].Text);
                if (primaryEmpty)
                    {
                    if (secondaryEmpty)
                        {
                        // A column with both headers empty ends the run, so columns to its right
                        // never count toward an owner on its left.
                        currentExtensionTally = 0;
                        } 
                    else 
                        {
                        currentExtensionTally += 1;
                        }
                    continue;
                    }
                var label = SurveyColumn.LabelForIndex(i);
                // The tally is reset right after, so the next owner to the left starts its own
                // run.
                originalExtensionTallies[label] = currentExtensionTally;
                currentExtensionTally = 0;
                }

            var originalRowCount = originalSheet.Count;
            // One empty target row per source row, secondary header included, so
            // CopyCellFromSourceSheetToTargetSheet can use the same row index in both sheets.
            var normalizedSheet = new List<IList<SpreadsheetCell>>();
            for (var row = 0; row < originalRowCount; row++)
                {
                normalizedSheet.Add(new List<SpreadsheetCell>());
                }

            // Body index b corresponds to sheet row b + 2 in both sheets.
            var bodyRows = originalSheet.Skip(2).ToList();
            var normalizedColumnLabels = new List<string>();
            var bodySeparatorIsPresent = false;
            var columnIndex = 0;
            while (columnIndex < originalColumnCount)
                {
                var label = originalColumnLabels[columnIndex];
                // Run columns land here only when their owner was copied by the warning path
                // below; otherwise group handling has already moved past them.
                if (!originalExtensionTallies.ContainsKey(label))
                    {
                    // columns without a primary header are skipped
                    columnIndex++;
                    continue;
                    }
                var extensionTally = originalExtensionTallies[label];
                // A column without a run is copied across all rows.
                if (extensionTally == 0)
                    {    
                    // copy everything from old sheet to new
                    for (var j = 0; j < originalRowCount; j++)
                        {
                        CopyCellFromSourceSheetToTargetSheet(
                            originalSheet, normalizedSheet, j, columnIndex);                        
                        }
                    normalizedColumnLabels.Add(label);
                    columnIndex++;
                    continue;
                    }
                else if(extensionTally == 1)
                    {
                    // A single extension column is merged only if it has a non-empty body cell and
                    // its secondary header text occurs among the owner's body texts; otherwise
                    // control falls through to the general group handling below with a tally of 1.
                    var extendedColumnIndex = columnIndex + 1;
                    var extendedBodyColumnCells = bodyRows.Select(row => 
                        row[extendedColumnIndex]).ToList();
                    var isStringAndNotNullOrEmpty = extendedBodyColumnCells
                        .FindAll(cell => !string.IsNullOrEmpty(cell.Text))
                        .Count > 0;
                    // only non-empty cells can violate the data model
                    if (isStringAndNotNullOrEmpty)
                        {
                        // collect all string values of cells in the current column
                        List<string> bodyColumnTexts =
                            bodyRows.Select(row => row[columnIndex].Text)
                                .ToList();
                        var secondaryHeaderCell = secondaryHeaderRow[extendedColumnIndex].Text;
                        // Example: owner body texts Yes, Other, No and extension secondary header
                        // Other match, so rows with a filled extension cell take that cell and the
                        // rest keep the owner's cell.
                        if (bodyColumnTexts.Contains(secondaryHeaderCell))
                            {
                            // copy both header cells from old sheet to new
                            for (var row = 0; row <= SecondaryHeaderRowIndex; row++)
                                {
                                CopyCellFromSourceSheetToTargetSheet(
                                    originalSheet, normalizedSheet, 
                                    row, columnIndex);
                                }
                            // fill the body cells from the extension column,
                            // falling back to the original column
                            for (var bodyRow = 0; bodyRow < bodyRows.Count; bodyRow++)
                                {
                                var newBodyRowIndex = 2 + bodyRow;
                                var extendedBodyColumnCell = 
                                    extendedBodyColumnCells[bodyRow];
                                if (string.IsNullOrEmpty(extendedBodyColumnCell.Text))
                                    {
                                    CopyCellFromSourceSheetToTargetSheet(
                                        originalSheet, normalizedSheet, 
                                        newBodyRowIndex, columnIndex);                                    
                                    continue;
                                    }
                                normalizedSheet[newBodyRowIndex].Add(
                                    extendedBodyColumnCell);
                                }
                            normalizedColumnLabels.Add(label);
                            // the extension column has been merged, skip it too
                            columnIndex += 2;
                            continue;
                            }
                        }
                    }
                // Despite its name, this stays true only if, in every column of the group, each
                // non-empty body cell equals that column's own secondary header text.
                var noEmptyBodyCellsInColumn = true;
                var multipleAnswersSeparatorCharacter = 
                    SurveyColumn.MultipleAnswersSeparatorCharacter(
                        multipleAnswersSeparator);
                // The group runs from the owner through its run columns, inclusive; tally 2 at
                // column 4 covers columns 4, 5 and 6.
                for (var innerColumnIndex = columnIndex; 
                    innerColumnIndex <= columnIndex + extensionTally; 
                    innerColumnIndex++)
                    {
                    var secondaryHeaderCell = secondaryHeaderRow[innerColumnIndex];
                    // Accumulates across groups; because of the break below, columns after the
                    // first mismatching one are not checked for the separator.
                    bodySeparatorIsPresent |= 
                        secondaryHeaderCell.Text.Contains(
                            multipleAnswersSeparatorCharacter);
                    var nonEmptyBodyCellsInColumn =
                        bodyRows.Select(row => row[innerColumnIndex])
                            .ToList().FindAll(cell => !string.IsNullOrEmpty(cell.Text));
                    var nonIdenticalCellsInOriginalColumnFound =
                        nonEmptyBodyCellsInColumn.Any(nonEmptyBodyCell =>
                            nonEmptyBodyCell.Text != secondaryHeaderCell.Text);
                    if (nonIdenticalCellsInOriginalColumnFound)
                        {
                        noEmptyBodyCellsInColumn = false;
                        break;
                        }
                    }
                // Only row 0 gets a header cell here; row 1 stays short, which is harmless because
                // it is removed before returning.
                if (noEmptyBodyCellsInColumn)
                    {
                    // a multiple answers matrix question has been recognized
                    // make a single choice question header cell
                    CopyCellFromSourceSheetToTargetSheet(
                        originalSheet, normalizedSheet, 0, columnIndex);
                    // bring the body cells together to form a 
                    // multiple answer choice cell according to the multiple
                    // answers separator
                    var answersSeparatorCharacter = multipleAnswersSeparatorCharacter;
                    // With separator s, a row holding Red, empty, Green across three columns
                    // becomes Red + s + ' ' + Green; a row with no answers gives an empty text.
                    // The joined cell takes the type of the owner's body cell.
                    var lineBreak = answersSeparatorCharacter + " ";
                    for (var bodyRowIndex = 0; 
                        bodyRowIndex < bodyRows.Count; 
                        bodyRowIndex++)
                        {
                        var bodyRow = bodyRows[bodyRowIndex];
                        var originalBodyColumnCell = 
                            bodyRow[columnIndex];
                        var answers = new List<string>();
                        if (!string.IsNullOrEmpty(originalBodyColumnCell.Text))
                            {
                            answers.Add(originalBodyColumnCell.Text);
                            }
                        for (var i = columnIndex + 1; 
                            i <= columnIndex + extensionTally; i++) 
                            {
                            var innerBodyColumnCell = bodyRow[i];
                            if (!string.IsNullOrEmpty(innerBodyColumnCell.Text))
                                {
                                answers.Add(innerBodyColumnCell.Text);
                                }
                            }
                        var joinedAnswers = new SpreadsheetCell(
                            string.Join(lineBreak, answers), 
                            originalBodyColumnCell.Type);
                        var normalizedSheetRowIndex = bodyRowIndex + 2;
                        normalizedSheet[normalizedSheetRowIndex].Add(
                            joinedAnswers);
                        }
                    normalizedColumnLabels.Add(label);
                    // Moves to the last run column; the increment at the loop end then steps past
                    // the group.
                    columnIndex = columnIndex + extensionTally;
                    }
                else
                    {
                    // True only if no column of the group has a non-empty body cell equal to its
                    // own secondary header text; a single match leads to the warning path.
                    var nonIdenticalCellsInNewColumnFound = true;

                    // check if the body cells in the source sheet are non-identical with the 
                    // header cells
                    for (var innerColumnIndex = columnIndex; 
                        innerColumnIndex <= columnIndex + extensionTally; 
                        innerColumnIndex++)
                        {
                        var secondaryHeaderCell = secondaryHeaderRow[innerColumnIndex];
                        var secondaryHeaderCellWithBodyMatch =
                            bodyRows.Select(row => row[innerColumnIndex])
                                .ToList().FindAll(cell => !string.IsNullOrEmpty(cell.Text))
                                .Any(nonEmptyBodyCell => 
                                    nonEmptyBodyCell.Text == secondaryHeaderCell.Text);
                        if (secondaryHeaderCellWithBodyMatch)
                            {
                            nonIdenticalCellsInNewColumnFound = false;
                            break;
                            }
                        }
                    
                    // Each group column becomes an output column headed 'primary [secondary]' and
                    // typed like the primary header cell; primary Age with secondaries Min and Max
                    // gives 'Age [Min]' and 'Age [Max]'. Body cells are copied unchanged, and each
                    // output column keeps its original label.
                    if (nonIdenticalCellsInNewColumnFound)
                        {
                        // we cannot use the primary header text as is
                        var primaryHeaderCell = primaryHeaderRow[columnIndex];
                        var mergedHeaderCellTexts = primaryHeaderCell.Text;
                        // each column gets the primary header text combined
                        // with its own secondary header text
                        for (var i = columnIndex; 
                            i <= columnIndex + extensionTally; i++) 
                            {
                            var secondaryHeaderCell = secondaryHeaderRow[i];
                            var normalizedHeaderCell = new SpreadsheetCell(
                                (mergedHeaderCellTexts + 
                                    " [" + secondaryHeaderCell.Text + "]"), 
                                primaryHeaderCell.Type);
                            normalizedSheet[0].Add(normalizedHeaderCell);

                            // we continue with the extension columns which now
                            // have become standard columns, copying them 
                            // verbatim into the target sheet
                            for (var bodyRowIndex = 0;
                                 bodyRowIndex < bodyRows.Count;
                                 bodyRowIndex++)
                                {
                                var normalizedSheetRowIndex = 2 + bodyRowIndex;
                                CopyCellFromSourceSheetToTargetSheet(
                                    originalSheet, normalizedSheet, normalizedSheetRowIndex, i);
                                }
                            var normalizedColumnLabel = SurveyColumn.LabelForIndex(i);
                            normalizedColumnLabels.Add(normalizedColumnLabel);
                            }
                        // move iterator
                        columnIndex = columnIndex + extensionTally;
                        }
                    else
                        {
                        // just copy over the column
                        Log.Warn("Unexpected configuration, copying unprocessed " +
                                 "colunn {ColumnLabel}", label);
                        // Copies only the owner column; its run columns are later skipped as
                        // having no primary header, so their data is not in the output.
                        for(var j=0; j<originalSheet.Count;j++)
                            {
                            CopyCellFromSourceSheetToTargetSheet(
                                    originalSheet, normalizedSheet, j, columnIndex);
                            }
                        normalizedColumnLabels.Add(label);
                        }
                    }
                columnIndex++;
                }
            // we remove the secondary header
            normalizedSheet.RemoveAt(1);
            // By now the secondary header row has been removed, so the returned sheet has its
            // header at row 0 and body rows from row 1.
            return (
                normalizedSheet: normalizedSheet,
                columnLabels: normalizedColumnLabels,
                answersSeparatorMisconfigured: bodySeparatorIsPresent);
            }

        /// <summary>
        /// Appends the source cell to the end of the target row with the same index; its column
        /// position in the target depends only on the order of calls, not on columnIndex.
        /// </summary>
        private static void CopyCellFromSourceSheetToTargetSheet(
                IList<IList<SpreadsheetCell>> sourceSheet, 
                IList<IList<SpreadsheetCell>> targetSheet, 
                int rowIndex, int columnIndex)
            {
            var cell = sourceSheet[rowIndex][columnIndex];
            var row = targetSheet[rowIndex];
            row.Add(cell);
            }
        }
    }
