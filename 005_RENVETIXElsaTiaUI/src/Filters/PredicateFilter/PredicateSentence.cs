using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // A quantifier's localized sentence frame split around its operand placeholder, so the quantifier row reads as an inline sentence.
    public static class PredicateSentence
    {
        // Marks the operand slot inside a sentence frame.
        public const char OperatorMarker = '\uE000';

        // Picks the main frame (root with a name pattern) or the group frame for the operator and splits it; Unset yields empty parts.
        public static void Split(bool isRoot, PredicateOperator @operator, string namePattern, out string lead, out string tail)
        {
            if (@operator == PredicateOperator.Unset)
            {
                // Unset has no sentence frame; empty parts let the row show only the operand
                // editor.
                lead = string.Empty;
                tail = string.Empty;
                return;
            }

            // Only the root with a non-empty name pattern uses the main frame; a root without a
            // name falls back to the group frame.
            var main = isRoot && !string.IsNullOrEmpty(namePattern);
            // The main frame takes the name as {0} and the marker as {1}; the group frame takes
            // the marker as {0}.
            SplitFrame(main ? MainFrame(@operator) : GroupFrame(@operator), main ? namePattern : null, out lead, out tail);
        }

        // Formats a sentence frame with the marker (after the name pattern, if any) and splits it at the marker; without a marker the whole sentence is the lead.
        public static void SplitFrame(string frame, string namePattern, out string lead, out string tail)
        {
            ArgumentNullException.ThrowIfNull(frame);
            // Uses the same culture as the number converter, so the sentence and the typed operand
            // follow the same regional settings.
            var culture = RegistryHelper.DisplayCulture ?? CultureInfo.CurrentCulture;
            var sentence = namePattern is null
                ? string.Format(culture, frame, OperatorMarker)
                : string.Format(culture, frame, namePattern, OperatorMarker);
            var index = sentence.IndexOf(OperatorMarker);
            // A frame with no slot for the marker puts the whole sentence before the editor.
            if (index < 0)
            {
                lead = sentence;
                tail = string.Empty;
                return;
            }

            // The marker is one char, so the tail starts at index + 1. For "Match {0} of:" the
            // lead is "Match " and the tail is " of:".
            lead = sentence[..index];
            tail = sentence[(index + 1)..];
        }

        // The localized word of a quantifier; Unset returns a prompt.
        public static string WordFor(PredicateOperator @operator)
        {
            // Any operator outside these five throws, so a new operator needs a word here, in
            // MainFrame and in GroupFrame.
            return @operator switch
            {
                PredicateOperator.Unset => (string)UiStrings.PredicateSentence__Choose_a_condition〳Ellipsis〵.UiString(),
                PredicateOperator.And => UiStrings.PredicateFilter__Operator_All,
                PredicateOperator.Or => UiStrings.PredicateFilter__Operator_Any,
                PredicateOperator.ExactlyOne => UiStrings.PredicateFilter__Operator_ExactlyOne,
                PredicateOperator.Not => UiStrings.PredicateFilter__Operator_None,
                _ => throw new NotSupportedException(),
            };
        }

        private static string MainFrame(PredicateOperator @operator)
        {
            return @operator switch
            {
                PredicateOperator.And => UiStrings.PredicateFilter__Main_Sentence_All,
                PredicateOperator.Or => UiStrings.PredicateFilter__Main_Sentence_Any,
                PredicateOperator.ExactlyOne => UiStrings.PredicateFilter__Main_Sentence_ExactlyOne,
                PredicateOperator.Not => UiStrings.PredicateFilter__Main_Sentence_None,
                _ => throw new NotSupportedException(),
            };
        }

        private static string GroupFrame(PredicateOperator @operator)
        {
            return @operator switch
            {
                PredicateOperator.And => UiStrings.PredicateFilter__Group_Sentence_All,
                PredicateOperator.Or => UiStrings.PredicateFilter__Group_Sentence_Any,
                PredicateOperator.ExactlyOne => UiStrings.PredicateFilter__Group_Sentence_ExactlyOne,
                PredicateOperator.Not => UiStrings.PredicateFilter__Group_Sentence_None,
                _ => throw new NotSupportedException(),
            };
        }
    }

    // Combines (isRoot, Operator, NamePattern) into one half of a quantifier's sentence -- the lead before the operand editor, bound to ConverterParameter Lead,
    // or the tail after it, ConverterParameter Tail.
    public sealed class PredicateSentencePartConverter : IMultiValueConverter
    {
        public const string LeadParameter = "Lead";
        public const string TailParameter = "Tail";

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Values can be unset during binding setup; an empty string is shown until isRoot and
            // Operator are available.
            if (values is null || values.Length < 3 || values[0] is not bool isRoot || values[1] is not PredicateOperator op)
            {
                return string.Empty;
            }

            PredicateSentence.Split(isRoot, op, values[2] as string, out var lead, out var tail);
            // Any parameter other than Tail, including none, yields the lead.
            return string.Equals(parameter as string, TailParameter, StringComparison.Ordinal) ? tail : lead;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
