/*
 * Shows a survey answer as inline runs in a TextBlock inside a bounded preview, and reports where
 * the located text sits so the host can position it. Plain text goes in as a single Run. When
 * highlights or the location background are wanted, the whole answer is styled through
 * SurveyAnswerHighlighter, and the resulting highlight supplies the offset and height.
 * ClearContents resets both the run and the highlight, so at most one of them is set after each
 * call.
 */
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    public partial class SurveyLocationLimitedSizePreviewControl : SurveyLocationPreviewControlBase
    {
        private Run _answerRun;
        private SurveyAnswerHighlight _highlight;
        private readonly SolidColorBrush _highlightBrush;
        private readonly SolidColorBrush _locationBackgroundBrush;

        public SurveyLocationLimitedSizePreviewControl()
        {
            InitializeComponent();

            // TryFindResource yields null for a missing key or a resource that is not a
            // SolidColorBrush, so either brush may be null.
            _highlightBrush = TryFindResource(StringExtensions.NlsNeutral("QuotationReader.Location.Highlight")) as SolidColorBrush;
            _locationBackgroundBrush = TryFindResource(StringExtensions.NlsNeutral("QuotationReader.Location.Background")) as SolidColorBrush;
        }

        protected internal override void ShowAnswerText(string text)
        {
            ClearContents();

            if (text == null)
                return;

            _answerRun = new Run(text);
            TextBox.Inlines.Add(_answerRun);
        }

        protected internal override void ShowAnswerText(string locationText, string answerText, LocationContext context, PreviewDisplayParameters parameters)
        {
            bool showEnvironment = parameters?.ShowLocationBackground ?? false;
            bool hasHighlights = context != null && context.Highlights.Count > 0;
            // With no background to show and no highlighted fragments, nothing needs styling, so
            // the plain location text is shown.
            if (!showEnvironment && !hasHighlights)
            {
                ShowAnswerText(locationText);
                return;
            }

            ClearContents();

            // The styled text is built from the whole cell's answer, not the location text. The
            // background brush is passed only when the environment is shown.
            SurveyAnswerHighlight highlight = SurveyAnswerHighlighter.Build(TextBox, context, answerText, _highlightBrush, showEnvironment ? _locationBackgroundBrush : null, showEnvironment);
            // Build returns null for a context without a survey location, a null answer, or no
            // produced inlines. The plain location text is then shown instead, and that call
            // clears again.
            if (highlight == null)
            {
                ShowAnswerText(locationText);
                return;
            }

            _highlight = highlight;
        }

        protected override double ContentOffset
        {
            get
            {
                return _highlight?.VerticalOffset ?? 0;
            }
        }

        protected override double ContentHeight
        {
            get
            {
                if (_highlight != null)
                    return _highlight.Height;

                // Without a highlight, the height is the bottom of the plain run's last character,
                // measured backward from its end. If there is no run, the height is 0.
                double height = _answerRun?.ContentEnd?.GetCharacterRect(LogicalDirection.Backward).Bottom ?? 0;
                return double.IsNaN(height) || double.IsInfinity(height) || height < 0 ? 0 : height;
            }
        }

        private void ClearContents()
        {
            TextBox.Inlines.Clear();
            _answerRun = null;
            _highlight = null;
        }
    }
}
