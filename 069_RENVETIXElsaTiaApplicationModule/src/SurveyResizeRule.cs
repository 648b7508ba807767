using System;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// Determines the resized range of a survey quotation from the caret position reported while resizing it.
    /// </summary>
    /// <remarks>
    /// The edge opposite to the dragged one stays fixed. The moved edge is clamped to the cell text and always keeps at least one
    /// character within the range.
    /// </remarks>
    internal static class SurveyResizeRule
    {
        /// <summary>
        /// Gets the resized location; returns <c>false</c> if no valid or no changed range results.
        /// </summary>
        /// <param name="oppositeLocation">The quotation's location before the resize started; its opposite edge stays fixed.</param>
        /// <param name="caretIndex">The caret index reported for the character the pointer is over.</param>
        /// <param name="oppositeLocationAtStart">Whether the opposite edge is the start edge, i.e. whether the end edge is resized.</param>
        /// <param name="textLength">The length of the cell value the caret index was reported on.</param>
        internal static bool TryResize(SurveyLocation oppositeLocation, int caretIndex, bool oppositeLocationAtStart, int textLength, out SurveyLocation resized)
        {
            resized = null;

            if (oppositeLocation == null || textLength <= 0)
            {
                return false;
            }

            // A stored edge beyond the text, for example because the cell text got shorter, is
            // clamped first. For example LastIndex 40 with text length 25 becomes 25.
            int oppositeIndex = Clamp(oppositeLocationAtStart ? oppositeLocation.FirstIndex : oppositeLocation.LastIndex, 0, textLength);
            // A caret outside the text is pulled to the nearest end.
            int index = Clamp(caretIndex, 0, textLength);

            int firstIndex, lastIndex;

            if (oppositeLocationAtStart)
            {
                // A fixed start at or past the end of the text leaves no room for even one
                // character.
                if (oppositeIndex >= textLength)
                {
                    return false;
                }

                firstIndex = oppositeIndex;
                // The end is kept at least one past the start. For example start 4 and caret 2
                // give lastIndex 5, with length 10.
                lastIndex = Clamp(index, oppositeIndex + 1, textLength);
            }
            else
            {
                // A fixed end at 0 leaves no room for a character before it.
                if (oppositeIndex <= 0)
                {
                    return false;
                }

                lastIndex = oppositeIndex;
                // The start is kept at least one before the end. For example end 6 and caret 9
                // give firstIndex 5.
                firstIndex = Clamp(index, 0, oppositeIndex - 1);
            }

            // Compared against the original, unclamped indices, so clamping a stale edge alone
            // counts as a change.
            if (firstIndex == oppositeLocation.FirstIndex && lastIndex == oppositeLocation.LastIndex)
            {
                // The range is unchanged
                return false;
            }

            resized = new SurveyLocation(oppositeLocation.Row, oppositeLocation.Column, firstIndex, lastIndex);

            return true;
        }

        private static int Clamp(int value, int minimum, int maximum) => Math.Max(minimum, Math.Min(value, maximum));
    }
}
