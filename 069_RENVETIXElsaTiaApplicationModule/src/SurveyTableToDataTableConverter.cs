using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// Internal conversion service that maps a <see cref="SurveyTable"/> onto an ADO.NET
    /// <see cref="DataTable"/>.
    /// </summary>
    /// <remarks>
    /// * Column names.
    ///   Each question's <see cref="Question.Name"/> becomes the column name, made unique by
    ///   appending " (2)", " (3)", ... on collision; a question with an empty name gets the
    ///   fallback "Question n". The converter never throws on naming.
    ///
    /// * Cell values.
    ///   An empty <see cref="Answer.Value"/> maps to <see cref="DBNull.Value"/> regardless of
    ///   column type. A cell whose own <see cref="Answer.DataType"/> equals its column's
    ///   <see cref="Question.DataType"/> contributes its typed value. Otherwise a text-backed
    ///   column takes the cell's text, and a typed column gets <see cref="DBNull.Value"/>; such
    ///   dropped cells are counted per column and logged once per conversion.
    /// </remarks>
    internal static class SurveyTableToDataTableConverter
    {
        /// <summary>
        /// Name given to the converted <see cref="DataTable"/> (its <see cref="DataTable.TableName"/>).
        /// </summary>
        private const string SurveyTableName = "Survey";

        /// <summary>
        /// Fallback column-name prefix used when a question has no name of its own.
        /// </summary>
        private const string DefaultColumnNamePrefix = "Question";

        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Converts <paramref name="table"/> into an ADO.NET <see cref="DataTable"/>.
        /// Exactly one <see cref="DataTable"/> column per <see cref="Question"/>, one
        /// <see cref="DataRow"/> per <see cref="Participant"/>, in the same orders.
        /// </summary>
        /// <param name="table">Survey to convert; must not be <c>null</c>.</param>
        /// <returns>A new <see cref="DataTable"/> independent of <paramref name="table"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="table"/> is <c>null</c>.</exception>
        /// <exception cref="InvalidOperationException">
        /// A participant's <see cref="Participant.Answers"/> count does not equal the table's
        /// question count.
        /// </exception>
        internal static DataTable ToDataTable(SurveyTable table)
        {
            // Reject null up front so nothing is built for a missing table.
            if (table == null)
                throw new ArgumentNullException(nameof(table));

            IReadOnlyList<Question> questions = table.Questions;
            // Names are settled before any column is added. DataTable column names compare
            // case-insensitively, so adding "Age" and "age" as they stand would throw.
            string[] columnNames = UniqueColumnNames(questions);

            // A fresh table on every call, so the result never shares state with the source or
            // with earlier conversions.
            DataTable dataTable = new DataTable(SurveyTableName);

            // Columns first, in question order.
            for (int i = 0; i < questions.Count; i++)
            {
                // Column i belongs to question i; BuildRow writes cells by this same index.
                dataTable.Columns.Add(BuildColumn(questions[i], columnNames[i]));
            }

            // Rows, in participant order; cells index-aligned with the column order above.
            // Cells dropped for a text/type mismatch are counted per column and reported once
            // after the load (below).
            Dictionary<string, int> droppedCountsByColumn = new Dictionary<string, int>(StringComparer.Ordinal);
            // A participant whose answer count is wrong throws from BuildRow and aborts the whole
            // conversion; no partial table is returned.
            for (int p = 0; p < table.Participants.Count; p++)
            {
                dataTable.Rows.Add(BuildRow(dataTable, questions, table.Participants[p], p, columnNames,
                                            droppedCountsByColumn));
            }

            // Logged after the loop, so a load makes one INFO entry however many cells were
            // dropped.
            LogDroppedCells(droppedCountsByColumn);

            return dataTable;
        }

        /// <summary>
        /// Survey data-type → CLR-type table for ADO.NET.
        /// </summary>
        internal static Type ClrTypeFor(SurveyCellDataType dataType)
        {
            // Unknown enum values fall through to string, so every data type maps to some column
            // type and this never throws.
            switch (dataType)
            {
                case SurveyCellDataType.Boolean:
                    return typeof(bool);

                case SurveyCellDataType.Int:
                    return typeof(int);

                case SurveyCellDataType.Long:
                    return typeof(long);

                case SurveyCellDataType.Decimal:
                    return typeof(decimal);

                case SurveyCellDataType.Double:
                    return typeof(double);

                case SurveyCellDataType.DateTime:
                    return typeof(DateTime);

                case SurveyCellDataType.String:
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// Assigns a unique, non-empty ADO.NET column name to each question, in question order.
        /// A question's non-empty <see cref="Question.Name"/> is used, suffixed with
        /// <c>" (2)"</c>, <c>" (3)"</c>, ... when it collides (case-insensitively) with an
        /// already-assigned name; a question with an empty name gets <c>Question n</c>
        /// (the lowest unused n, starting at 1).
        /// </summary>
        /// <param name="questions">The survey's questions, in column order.</param>
        /// <returns>One name per question, at the same indices.</returns>
        internal static string[] UniqueColumnNames(IReadOnlyList<Question> questions)
        {
            if (questions == null)
                throw new ArgumentNullException(nameof(questions));

            string[] columnNames = new string[questions.Count];
            // Case-insensitive to match how DataTable compares column names. Exact-case uniqueness
            // would still let Add throw on "Age" against "AGE".
            HashSet<string> taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // First pass: claim every question's own name, de-duplicated against the
            // names already claimed, so a question that owns its name is not robbed
            // of it by an earlier question's fallback.
            for (int i = 0; i < questions.Count; i++)
            {
                // A non-empty name is claimed as it stands, even one that looks like "Question 3".
                // The fallback pass then skips that name.
                string name = questions[i].Name.Length > 0 ? questions[i].Name : null;
                columnNames[i] = name == null ? null : Disambiguate(name, taken);
            }

            // Second pass: questions with no name of their own take the lowest unused
            // "Question n" (n ascending), reserved in their turn.
            int fallbackIndex = 1;
            for (int i = 0; i < questions.Count; i++)
            {
                if (columnNames[i] != null)
                    continue;

                string candidate;
                // Add returns false for a name already claimed, so the loop steps past it to the
                // next free n.
                do
                {
                    candidate = string.Format(CultureInfo.InvariantCulture, "{0} {1}",
                                              DefaultColumnNamePrefix, fallbackIndex);
                    fallbackIndex++;
                } while (!taken.Add(candidate));

                columnNames[i] = candidate;
            }

            return columnNames;
        }

        /// <summary>
        /// Returns <paramref name="baseName"/> itself when it is not already taken, otherwise the
        /// first variant <c>"{baseName} (2)"</c>, <c>"{baseName} (3)"</c>, ... that is not taken.
        /// The returned name is reserved in <paramref name="taken"/>.
        /// </summary>
        private static string Disambiguate(string baseName, HashSet<string> taken)
        {
            string candidate = baseName;
            int suffix = 2;
            // Example: "Age", "Age", "age" become "Age", "Age (2)", "age (3)". The suffix counter
            // keeps climbing past variants that are already taken.
            while (!taken.Add(candidate))
            {
                candidate = string.Format(CultureInfo.InvariantCulture, "{0} ({1})", baseName, suffix);
                suffix++;
            }

            return candidate;
        }

        /// <summary>
        /// Builds one <see cref="DataColumn"/> from its <see cref="Question"/>: clr type from
        /// <see cref="ClrTypeFor"/>, ColumnName set to <paramref name="columnName"/>, the
        /// question's column type stored as the <c>"SurveyColumnType"</c> extended property and,
        /// when present, a copy of <see cref="Question.DistinctValues"/> stored as the
        /// <c>"SurveyDistinctValues"</c> extended property, so the converted
        /// <see cref="DataTable"/> stays independent of the source <see cref="SurveyTable"/>.
        /// </summary>
        private static DataColumn BuildColumn(Question question, string columnName)
        {
            DataColumn column = new DataColumn(columnName, ClrTypeFor(question.DataType));
            // Stored as the enum's name text, not its numeric value.
            column.ExtendedProperties["SurveyColumnType"] =
                question.ColumnType.ToString();
            // An empty list is never stored, so consumers see the property either with values or
            // not at all.
            if (question.DistinctValues != null && question.DistinctValues.Count > 0)
            {
                // Copied so that later edits to the question do not reach the DataTable.
                column.ExtendedProperties["SurveyDistinctValues"] =
                    new List<string>(question.DistinctValues);
            }

            return column;
        }

        /// <summary>
        /// Builds one row for <paramref name="participant"/>, one cell per question.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <paramref name="participant"/>'s answer count differs from the question count.
        /// </exception>
        private static DataRow BuildRow(DataTable dataTable,
                                        IReadOnlyList<Question> questions,
                                        Participant participant,
                                        int participantIndex,
                                        string[] columnNames,
                                        Dictionary<string, int> droppedCountsByColumn)
        {
            // Cells are matched to columns by index only, so a short or long answer list would
            // shift every later cell. The load stops instead.
            if (participant.Answers.Count != questions.Count)
            {
                throw new InvalidOperationException(
                    $"Participant {participantIndex} has {participant.Answers.Count} answers but the survey has " +
                    $"{questions.Count} questions; answers must be index-aligned with questions.");
            }

            DataRow row = dataTable.NewRow(); // cells default to DBNull.Value
            for (int q = 0; q < questions.Count; q++)
            {
                Question question = questions[q];
                Answer answer = participant.Answers[q];

                // Checked before the type tests, so an empty answer is null even in a string
                // column.
                if (answer.Value.Length == 0)
                {
                    row[q] = DBNull.Value; // empty value "" -> null cell
                }
                else if (answer.DataType == question.DataType)
                {
                    row[q] = TypedValue(answer, question.DataType);
                }
                else if (ClrTypeFor(question.DataType) == typeof(string))
                {
                    // The column is text-backed and the cell's own detected type does not match
                    // its column: take the TEXT, never the placeholder the non-matching answer's
                    // own typed member holds for this cell.
                    row[q] = answer.Value;
                }
                else
                {
                    // A typed column whose cell disagrees with its own detected type: no text
                    // fallback exists for a typed column, so the cell cannot be shown:
                    // DBNull + a logged trace.
                    row[q] = DBNull.Value;
                    string droppedColumnName = columnNames[q];
                    // TryGetValue leaves the count at 0 for a first drop, so a column's first drop
                    // stores 1.
                    droppedCountsByColumn.TryGetValue(droppedColumnName, out int droppedCount);
                    droppedCountsByColumn[droppedColumnName] = droppedCount + 1;
                }
            }

            return row;
        }

        /// <summary>
        /// Reads the typed member of <paramref name="answer"/> that matches
        /// <paramref name="dataType"/>; a String data type reads <see cref="Answer.Value"/>.
        /// </summary>
        private static object TypedValue(Answer answer, SurveyCellDataType dataType)
        {
            switch (dataType)
            {
                case SurveyCellDataType.Boolean:
                    return answer.BoolValue;

                case SurveyCellDataType.Int:
                    return answer.IntValue;

                case SurveyCellDataType.Long:
                    return answer.LongValue;

                case SurveyCellDataType.Decimal:
                    return answer.DecimalValue;

                case SurveyCellDataType.Double:
                    return answer.DoubleValue;

                case SurveyCellDataType.DateTime:
                    return answer.DateTimeValue;

                case SurveyCellDataType.String:
                default:
                    return answer.Value;
            }
        }

        /// <summary>
        /// Emits one NLog INFO entry summarising every cell this load dropped to
        /// <see cref="DBNull.Value"/> for a text/type mismatch (see <see cref="ToDataTable"/>);
        /// a no-op when nothing was dropped. Only counts and column names are logged.
        /// </summary>
        private static void LogDroppedCells(Dictionary<string, int> droppedCountsByColumn)
        {
            // Nothing dropped means no log entry at all.
            if (droppedCountsByColumn.Count == 0)
                return;

            int totalDropped = 0;
            foreach (int count in droppedCountsByColumn.Values)
                totalDropped += count;

            // Only counts and column names are written, never cell contents.
            Log.Info("Survey viewer: {0} cell(s) could not be shown because their text does not match the column type; affected columns: {1}.",
                     totalDropped, string.Join(", ", droppedCountsByColumn.Keys));
        }
    }
}
