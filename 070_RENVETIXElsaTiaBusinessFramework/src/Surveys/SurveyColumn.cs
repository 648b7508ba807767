/*
 * Turns 0-based column positions into spreadsheet-style letter labels and orders those labels. It
 * also maps header prefix characters to column types and splits closed-question cells into answer
 * values using the file's separator. TypesByPrefix is a shared static dictionary that header
 * parsing reads.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System.Collections.Generic;
using System;


namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

public static class SurveyColumn
{
    const string Letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

    /// <summary>
    /// The last letter comes from the remainder. Earlier letters come from repeated division,
    /// subtracting one at each step because the labels have no zero digit. So 0 gives "A", 25 gives
    /// "Z", 26 gives "AA" (times 1, remainder 0), 701 gives "ZZ", and 702 gives "AAA".
    /// </summary>
    public static string LabelForIndex(int columnIndex)
    {
        int range = Letters.Length;
        int times = Math.DivRem(columnIndex, range, out int remainder);
        string label = string.Empty;

        label += Letters[remainder];

        if (times > 0)
        {
            while (times > range)
            {
                times = Math.DivRem(times - 1, range, out remainder);
                label = Letters[remainder] + label;
            }

            label = Letters[times - 1] + label;
        }

        return label;

    }

    /// <summary>
    /// Nulls sort first, then shorter labels before longer ones, then ordinal order, so "Z" sorts
    /// before "AA" just as the columns do.
    /// </summary>
    public static int LabelComparison(string label1, string label2)
    {
        if (label1 is null)
        {
            return label2 is null ? 0 : -1;
        }
        if (label2 is null)
        {
            return 1;
        }
        int lengthCompare = label1.Length.CompareTo(label2.Length);
        return lengthCompare == 0
            ? string.Compare(label1, label2, StringComparison.Ordinal)
            : lengthCompare;
    }

    /// <summary>
    /// Only open-ended questions produce codable quotations.
    /// </summary>
    public static bool IsCodable(SurveyColumnType columnType) =>
        columnType == SurveyColumnType.QuestionOpenEnded;

    /// <summary>
    /// Several prefixes share Ignored. A header whose first character is not a key keeps that
    /// character in its title.
    /// </summary>
    public static readonly Dictionary<char, SurveyColumnType> TypesByPrefix = new()
    {
        {'<', SurveyColumnType.Ignored},
        {'!', SurveyColumnType.Name},
        {'^', SurveyColumnType.Ignored},
        {'&', SurveyColumnType.Ignored},
        {'~', SurveyColumnType.Comment},
        {'.', SurveyColumnType.QuestionSingleAnswer},
        {':', SurveyColumnType.QuestionSingleAnswer},
        {'#', SurveyColumnType.QuestionMultipleAnswers},
    };

    /// <summary>
    /// Any value other than Semicolon yields a comma.
    /// </summary>
    public static char MultipleAnswersSeparatorCharacter(SurveyColumnMultipleAnswersSeparator answersSeparator) =>
        answersSeparator == SurveyColumnMultipleAnswersSeparator.Semicolon ? ';' : ',';

    /// <summary>
    /// Splits a cell's raw value into its individual selected values, for a closed question column (<see cref="SurveyColumnType.QuestionSingleAnswer"/> or <see cref="SurveyColumnType.QuestionMultipleAnswers"/>) using the file's multiple-answers separator. Empty/whitespace cells yield nothing; <see cref="SurveyColumnType.QuestionSingleAnswer"/> takes the whole trimmed value as its one answer (no separator applies); other column types yield nothing.
    /// </summary>
    internal static IEnumerable<string> SplitAnswers(string value, SurveyColumnType columnType, SurveyColumnMultipleAnswersSeparator answersSeparator)
    {
        if (columnType is not (SurveyColumnType.QuestionSingleAnswer or SurveyColumnType.QuestionMultipleAnswers))
        {
            yield break;
        }

        if (string.IsNullOrWhiteSpace(value))
        {
            yield break;
        }

        // A single answer keeps any separators inside it, so "a;b" stays one value.
        if (columnType == SurveyColumnType.QuestionSingleAnswer)
        {
            yield return value.Trim();
            yield break;
        }

        char separator = MultipleAnswersSeparatorCharacter(answersSeparator);

        // Trimmed empty pieces are dropped, so "a; ;b" with Semicolon yields "a" and "b".
        foreach (string part in value.Split(separator))
        {
            string trimmed = part.Trim();

            if (trimmed.Length > 0)
            {
                yield return trimmed;
            }
        }
    }
}
