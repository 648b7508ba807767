/*
 * Common base for survey preview visuals. Display with a survey location reads both the fragment's
 * own text and its cell's whole answer through one SurveyAnswerCache, then passes them to the
 * styled ShowAnswerText, whose default shows only the location text. Any other location falls back
 * to the plain Display overload. Clear shows null, and Dispose empties the cache, which drops its
 * handler for the source's Medium changes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    public abstract class SurveyLocationPreviewControlBase : UserControl, IPreviewVisual
    {
        /// <summary>
        /// One cache per control, so repeated previews of the same source reuse one content
        /// iterator.
        /// </summary>
        private readonly SurveyAnswerCache _answers = new SurveyAnswerCache();

        protected internal abstract void ShowAnswerText(string text);
        protected internal virtual void ShowAnswerText(string locationText, string answerText, LocationContext context, PreviewDisplayParameters parameters)
        {
            ShowAnswerText(locationText);
        }

        protected virtual double ContentOffset
        {
            get
            {
                return 0;
            }
        }
        protected abstract double ContentHeight { get; }

        double IPreviewVisual.VerticalLocationOffset => ContentOffset;
        double IPreviewVisual.LocationHeight => ContentHeight;

        void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate)
        {
            // A null context or a non-survey location goes to the plain overload. Source and
            // location are passed as null when the context is null.
            if (!(context?.Location is SurveyLocation location))
            {
                ((IPreviewVisual)this).Display(previewer, context?.Source, context?.Location, forceUpdate);
                return;
            }

            var session = previewer?.Session;
            var source = context.Source;
            string locationText = ReadLocationText(session, source, location);
            // The answer is located by row and column and is what gets styled; the location text
            // serves as the fallback.
            string answerText = _answers.GetAnswer(session, source, location.Row, location.Column);
            ShowAnswerText(locationText, answerText, context, previewer?.DisplayParameters);
        }

        void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate)
        {
            ShowAnswerText(ReadLocationText(previewer?.Session, source, location));
        }

        void IPreviewVisual.Clear(IPreviewer previewer)
        {
            ShowAnswerText(null);
        }

        void IPreviewVisual.Dispose(IPreviewer previewer)
        {
            _answers.Clear();
        }

        /// <summary>
        /// The text the fragment points at, read over the source's iterator
        /// (<see cref="SurveyAnswerCache"/>). <c>null</c> when it cannot be read at all; empty when it
        /// points into nothing.
        /// </summary>
        private string ReadLocationText(ProjectSession session, Source source, ILocation location)
        {
            if (session == null || source?.Medium == null || !(location is SurveyLocation surveyLocation))
                return null;

            // The cache's null (no iterator) becomes empty here, so null is returned only for a
            // missing session, a missing medium, or a non-survey location.
            return _answers.GetLocationText(session, source, surveyLocation) ?? string.Empty;
        }
    }
}
