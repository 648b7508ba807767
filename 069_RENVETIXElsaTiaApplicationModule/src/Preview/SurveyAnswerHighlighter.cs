using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    /// <summary>
    /// Builds the styled runs for a survey answer through the same <see cref="TextResultBuilder"/>
    /// that text documents use, over an adaptor onto the answer's own text.
    /// </summary>
    internal static class SurveyAnswerHighlighter
    {
        /// <summary>
        /// Styles <paramref name="answerText"/> into <paramref name="destination"/> and returns the
        /// location spans, or <c>null</c> when the context does not point into the table or nothing
        /// was produced — the caller's fallback is the plain, unstyled answer.
        /// </summary>
        /// <param name="context">
        /// The preview's <see cref="LocationContext"/>: its <see cref="LocationContext.Location"/> is the
        /// highlighted CELL and its <see cref="LocationContext.Highlights"/> are the highlighted
        /// FRAGMENTS.
        /// </param>
        internal static SurveyAnswerHighlight Build(TextBlock destination, LocationContext context, string answerText, SolidColorBrush highlight, SolidColorBrush locationBackground, bool showEnvironment)
        {
            if (destination == null)
                return null;
            // Cleared first, so every path that returns null leaves an empty block for the
            // caller's plain fallback.
            destination.Inlines.Clear();

            SurveyLocation location = context?.Location as SurveyLocation;
            if (location == null || answerText == null)
                return null;

            // The adaptor only maps locations in this row and column, so fragments of other cells
            // produce no styling.
            SurveyAnswerTextAdaptor adaptor = new SurveyAnswerTextAdaptor(location.Row, location.Column, answerText);
            TextResultBuilder builder = new TextResultBuilder(destination, adaptor, highlight, showEnvironment, locationBackground);
            builder.BuildLocationContext(context);

            // No runs means nothing matched; null sends the caller to the plain answer.
            if (destination.Inlines.Count == 0)
                return null;

            return new SurveyAnswerHighlight(builder.LocationStart, builder.LocationEnd);
        }
    }
}
