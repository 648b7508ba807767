using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// How one participant's answer reads as comparison tokens (a single answer
    /// is one token; a multiple-answers column is split at its separator) and
    /// how each operator's test reads against an answer: exact and contained
    /// text, numbers and dates, typed values first and their text otherwise.
    /// </summary>
    internal static class SurveyAnswerMatching
    {
        private static readonly string[] NoTokens = new string[0];

        /// <summary>Whether a participant gave an answer to the question.</summary>
        internal static bool HasAnswer(Answer answer)
        {
            // Empty text counts as no answer, even when the answer object exists.
            return answer != null && answer.Value.Length > 0;
        }

        /// <summary>
        /// An answer's value as comparison tokens: a single answer is one trimmed
        /// token, and a multiple-answers column is split at the given separator.
        /// Nothing to compare against is no tokens: no answer given, or no
        /// question, since an answer that cannot be attributed to a column
        /// cannot be compared against one either.
        /// </summary>
        internal static IReadOnlyList<string> Tokens(Question question, Answer answer, SurveyColumnMultipleAnswersSeparator? separator)
        {
            if (question == null || !HasAnswer(answer))
            {
                return NoTokens;
            }
            if (separator == null)
            {
                // A single answer is trimmed, so " Yes " matches a chosen "Yes"; split tokens are
                // whatever the column's splitting returns.
                return new[] { answer.Value.Trim() };
            }
            return new List<string>(SurveyColumn.SplitAnswers(answer.Value, SurveyColumnType.QuestionMultipleAnswers, separator.Value));
        }

        /// <summary>
        /// Whether any of an answer's values is among the chosen ones, exactly
        /// (a single answer is one value; a multiple-answers column is split into
        /// its own values).
        /// </summary>
        internal static bool Matches(IReadOnlyList<string> tokens, IReadOnlyList<string> chosen)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                for (int j = 0; j < chosen.Count; j++)
                {
                    // Ordinal comparison: case and accents must match exactly, so "yes" does not
                    // match "Yes".
                    if (string.Equals(tokens[i], chosen[j], StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Whether any chosen value is contained in any of an answer's values,
        /// case-insensitively (a substring match against each value on its own).
        /// </summary>
        internal static bool Contains(IReadOnlyList<string> tokens, IReadOnlyList<string> chosen)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                for (int j = 0; j < chosen.Count; j++)
                {
                    // An empty chosen value is skipped; otherwise it would be contained in every
                    // token and match everything.
                    if (!string.IsNullOrEmpty(chosen[j]) && tokens[i].IndexOf(chosen[j], StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// How an answer's value compares to the first chosen value it can be
        /// compared with, or <c>null</c> when there is nothing to compare: no
        /// answer, no chosen value, or values that read as no number (or, when
        /// comparing as dates, as no date).
        /// </summary>
        internal static int? Compare(Answer answer, IReadOnlyList<string> chosen, bool asDate)
        {
            if (!HasAnswer(answer))
            {
                return null;
            }
            // Chosen values that cannot be read are skipped; the first readable one decides, and
            // later ones are never consulted.
            for (int i = 0; i < chosen.Count; i++)
            {
                if (asDate)
                {
                    DateTime? left = DateOf(answer);
                    DateTime? right = ParseDate(chosen[i]);
                    if (left != null && right != null)
                    {
                        // Only the day is compared, so 10:00 and 18:00 on the same date compare as
                        // equal.
                        return left.Value.Date.CompareTo(right.Value.Date);
                    }
                    continue;
                }

                double? leftNumber = NumberOf(answer);
                double? rightNumber = ParseNumber(chosen[i]);
                if (leftNumber != null && rightNumber != null)
                {
                    // A typed integer 3 and a text answer "3.0" both become 3 and compare as
                    // equal.
                    return leftNumber.Value.CompareTo(rightNumber.Value);
                }
            }
            return null;
        }

        /// <summary>Whether the answer is on the same day as any of the chosen dates.</summary>
        internal static bool IsSameDate(Answer answer, IReadOnlyList<string> chosen)
        {
            if (!HasAnswer(answer))
            {
                return false;
            }

            DateTime? day = DateOf(answer);
            if (day == null)
            {
                return false;
            }

            for (int i = 0; i < chosen.Count; i++)
            {
                DateTime? parsed = ParseDate(chosen[i]);
                if (parsed != null && parsed.Value.Date == day.Value.Date)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An answer's value as a number: its typed value when it has one, its text
        /// read as one otherwise, so the operators compare the same however a
        /// participant answered, as a typed number or plain text.
        /// </summary>
        private static double? NumberOf(Answer answer)
        {
            switch (answer.DataType)
            {
                case SurveyCellDataType.Int:
                    return answer.IntValue;
                case SurveyCellDataType.Long:
                    return answer.LongValue;
                case SurveyCellDataType.Decimal:
                    // The conversion to double can lose precision for decimals with many
                    // significant digits.
                    return (double)answer.DecimalValue;
                case SurveyCellDataType.Double:
                    return answer.DoubleValue;
                default:
                    return ParseNumber(answer.Value);
            }
        }

        /// <summary>
        /// An answer's value as a date: its typed value when it has one, its text
        /// read as one otherwise.
        /// </summary>
        private static DateTime? DateOf(Answer answer)
        {
            return answer.DataType == SurveyCellDataType.DateTime
                ? (DateTime?)answer.DateTimeValue
                : ParseDate(answer.Value);
        }

        private static double? ParseNumber(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            double invariant;
            // The current culture is tried first, so under a German culture "1,5" reads as 1.5;
            // under an English one it reads as 15 (the comma as a group separator) and the
            // invariant fallback is never reached.
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out invariant))
            {
                return invariant;
            }
            double invariantFallback;
            // The fallback only helps text the current culture rejects, such as "1.5" under a
            // culture whose group separator makes that text invalid.
            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out invariantFallback))
            {
                return null;
            }

            return invariantFallback;
        }

        internal static DateTime? ParseDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            DateTime invariant;
            // The invariant token format is tried first, since that is how date options carry
            // their chosen values, such as "2024-03-05".
            if (DateTime.TryParseExact(text, SurveyAnswerOption.DateValueFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out invariant))
            {
                return invariant;
            }

            DateTime legacy;
            // Free text is read with invariant rules, so "03/05/2024" is month first here,
            // whatever the user's culture.
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out legacy) ? legacy : (DateTime?)null;
        }

        /// <summary>
        /// The values of a chosen condition operand: one as itself, several as
        /// the strings of an enumerable of them.
        /// </summary>
        internal static IReadOnlyList<string> ChosenValues(object operand)
        {
            string chosen = operand as string;
            if (chosen != null)
            {
                return new[] { chosen };
            }

            // A string is also enumerable, so it is handled above; otherwise it would be split
            // into characters.
            System.Collections.IEnumerable enumerable = operand as System.Collections.IEnumerable;
            if (enumerable == null)
            {
                return NoTokens;
            }

            List<string> chosenValues = new List<string>();
            foreach (object item in enumerable)
            {
                // Items that are not strings are dropped silently, so a list holding only such
                // items yields no chosen values.
                string value = item as string;
                if (value != null)
                {
                    chosenValues.Add(value);
                }
            }
            return chosenValues;
        }
    }

    /// <summary>
    /// The comparison operators the answers filter offers for an answer of a cell
    /// data type. Numbers and dates get the ordered comparisons, dates with
    /// "same date" captions for is and is not; every other type is compared as
    /// text and gets contains and does not contain instead.
    /// </summary>
    internal sealed class SurveyAnswerOperator : IPredicateTestOperator
    {
        internal const string IsId = "is";
        internal const string IsNotId = "isNot";
        internal const string IsEmptyId = "isEmpty";
        internal const string IsNotEmptyId = "isNotEmpty";
        internal const string ContainsId = "contains";
        internal const string DoesNotContainId = "doesNotContain";
        internal const string LessThanId = "lessThan";
        internal const string GreaterThanId = "greaterThan";

        /// <summary>
        /// The operators for an answer of the given cell data type: Is, Is not,
        /// Is empty and Is not empty always, the ordered comparisons only for
        /// data types that have an ordering, and Contains/Does not contain only
        /// for text. Dates get Is/Is not under another caption as "is the same
        /// day" checks. The value data types that are no date compare
        /// numerically, everything else as text.
        /// </summary>
        internal static IReadOnlyList<IPredicateTestOperator> For(SurveyCellDataType dataType)
        {
            switch (dataType)
            {
                case SurveyCellDataType.Int:
                case SurveyCellDataType.Long:
                case SurveyCellDataType.Decimal:
                case SurveyCellDataType.Double:
                    // Numbers and dates share the ordered operators and differ only in the
                    // captions for is and is not.
                    return Ordered(UiStrings.SurveyAnswerOperator__is.UiString(), UiStrings.SurveyAnswerOperator__is_not.UiString());
                case SurveyCellDataType.DateTime:
                    return Ordered(UiStrings.SurveyAnswerOperator__is_same_date.UiString(), UiStrings.SurveyAnswerOperator__is_not_same_date.UiString());
                default:
                    return Textual();
            }
        }

        private static List<IPredicateTestOperator> Common(string isCaption, string isNotCaption)
        {
            return new List<IPredicateTestOperator>
            {
                new SurveyAnswerOperator(IsId, isCaption, hasOperand: true),
                new SurveyAnswerOperator(IsNotId, isNotCaption, hasOperand: true),
                new SurveyAnswerOperator(IsEmptyId, UiStrings.SurveyAnswerOperator__is_empty.UiString(), hasOperand: false),
                new SurveyAnswerOperator(IsNotEmptyId, UiStrings.SurveyAnswerOperator__is_not_empty.UiString(), hasOperand: false),
            };
        }

        /// <summary>The common operators, then Contains and Does not contain.</summary>
        private static IReadOnlyList<IPredicateTestOperator> Textual()
        {
            List<IPredicateTestOperator> operators = Common(UiStrings.SurveyAnswerOperator__is.UiString(), UiStrings.SurveyAnswerOperator__is_not.UiString());
            // Text operands are marked with the Text kind and ordered comparisons with the
            // Comparison kind, so the editor can offer a fitting input for each.
            operators.Add(new SurveyAnswerOperator(ContainsId, UiStrings.SurveyAnswerOperator__contains.UiString(), hasOperand: true, operandKind: PredicateTestKind.Text));
            operators.Add(new SurveyAnswerOperator(DoesNotContainId, UiStrings.SurveyAnswerOperator__does_not_contain.UiString(), hasOperand: true, operandKind: PredicateTestKind.Text));
            return operators;
        }

        private static IReadOnlyList<IPredicateTestOperator> Ordered(string isCaption, string isNotCaption)
        {
            List<IPredicateTestOperator> operators = Common(isCaption, isNotCaption);
            operators.Add(new SurveyAnswerOperator(LessThanId, UiStrings.Global__is_less_than.UiString(), hasOperand: true, operandKind: PredicateTestKind.Comparison));
            operators.Add(new SurveyAnswerOperator(GreaterThanId, UiStrings.Global__is_greater_than.UiString(), hasOperand: true, operandKind: PredicateTestKind.Comparison));
            return operators;
        }

        private SurveyAnswerOperator(string id, string caption, bool hasOperand, PredicateTestKind? operandKind = null)
        {
            Id = id;
            Caption = caption;
            HasOperand = hasOperand;
            OperandKind = operandKind;
        }

        public string Id { get; }

        public string Caption { get; }

        public bool HasOperand { get; }

        public PredicateTestKind? OperandKind { get; }
    }
}
