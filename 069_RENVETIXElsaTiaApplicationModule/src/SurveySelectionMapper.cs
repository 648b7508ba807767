/*
 * Turns a text selection inside a grid cell into a SurveyLocation whose character range has
 * leading and trailing whitespace trimmed off. Negative coordinates, empty text, an empty or
 * out-of-range selection, or an all-whitespace selection return false with a null location.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    internal static class SurveySelectionMapper
    {
        internal static bool TryCreateSurveyLocation(int row, int column, string text, int selectionStart, int selectionLength, out SurveyLocation location)
        {
            location = null;

            if (row < 0 || column < 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            if (selectionLength <= 0 || selectionStart < 0)
            {
                return false;
            }

            // The end is exclusive, so start 2 with length 5 gives end 7, which must not exceed
            // the text length.
            int end = selectionStart + selectionLength;
            if (end > text.Length)
            {
                return false;
            }

            // For text "a  bc " with start 1 and length 5, end is 6; start skips the spaces to 3
            // and end drops the trailing space to 5, covering "bc".
            int start = selectionStart;
            while (start < end && char.IsWhiteSpace(text[start]))
            {
                start++;
            }

            while (end > start && char.IsWhiteSpace(text[end - 1]))
            {
                end--;
            }

            // A selection of only whitespace leaves end equal to start.
            if (end <= start)
            {
                return false;
            }

            location = new SurveyLocation(row, column, start, end);

            return true;
        }
    }
}
