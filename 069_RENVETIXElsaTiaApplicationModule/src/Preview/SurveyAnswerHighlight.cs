using System.Windows;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    /// <summary>
    /// The positions of a styled survey answer's location span, resolved from the placed runs.
    /// </summary>
    internal sealed class SurveyAnswerHighlight
    {
        private readonly TextPointer _locationStart;
        private readonly TextPointer _locationEnd;

        internal SurveyAnswerHighlight(TextPointer locationStart, TextPointer locationEnd)
        {
            _locationStart = locationStart;
            _locationEnd = locationEnd;
        }

        /// <summary>
        /// Vertical distance from the document start, in WPF (DIP) units.
        /// </summary>
        internal double VerticalOffset
        {
            get
            {
                // Top of the first glyph; a missing pointer or an unmeasured layout gives 0.
                return Sanitize(_locationStart?.GetCharacterRect(LogicalDirection.Forward).Top ?? 0);
            }
        }

        /// <summary>
        /// The location's height, in WPF (DIP) units: from its FIRST glyph's top to its LAST glyph's
        /// bottom.
        /// </summary>
        internal double Height
        {
            get
            {
                double bottom = Sanitize(_locationEnd?.GetCharacterRect(LogicalDirection.Backward).Bottom ?? 0);
                // Clamped to 0 so an end measured above the start never yields a negative height.
                return System.Math.Max(0, bottom - VerticalOffset);
            }
        }

        /// <summary>
        /// Maps NaN, infinite and negative measurements to 0.
        /// </summary>
        private static double Sanitize(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || value < 0)
                return 0;
            return value;
        }
    }
}
