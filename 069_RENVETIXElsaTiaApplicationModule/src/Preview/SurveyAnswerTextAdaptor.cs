using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    /// <summary>
    /// An <see cref="ICommonTextAdaptor"/> over ONE survey answer's own text, so a preview can be styled
    /// by the ordinary <c>TextResultBuilder</c>.
    ///
    /// A <see cref="SurveyLocation"/> naming a different row or column maps to no range — the location
    /// belongs to another cell's text — so nothing is styled for it. Ranges are clamped to the
    /// answer's length.
    /// </summary>
    internal sealed class SurveyAnswerTextAdaptor : ICommonTextAdaptor
    {
        private readonly int _row;
        private readonly int _column;
        private readonly string _answerText;

        internal SurveyAnswerTextAdaptor(int row, int column, string answerText)
        {
            _row = row;
            _column = column;
            // Null is treated as empty text so that Length and Substring always have a string to
            // work on.
            _answerText = answerText ?? string.Empty;
        }

        int ICommonTextAdaptor.Length
        {
            get
            {
                return _answerText.Length;
            }
        }

        string ICommonTextAdaptor.GetText(Range naturalRange)
        {
            // Range ends are inclusive, hence End + 1. Example: Start 2 and End 4 over "abcdefg"
            // give "cde". Both bounds are clamped to the text.
            int start = Math.Min(Math.Max(naturalRange.Start, 0), _answerText.Length);
            int end = Math.Min(Math.Max(naturalRange.End + 1, start), _answerText.Length);
            return _answerText.Substring(start, end - start);
        }

        Range ICommonTextAdaptor.ToRange(ILocation location)
        {
            if (!(location is SurveyLocation survey))
                return Range.Empty;
            if (survey.Row != _row || survey.Column != _column)
                return Range.Empty;

            // Indices are clamped into the text, so an out-of-range location styles only what
            // overlaps the answer.
            int start = Math.Min(Math.Max(survey.FirstIndex, 0), _answerText.Length);
            int end = Math.Min(survey.LastIndex - 1, _answerText.Length - 1);
            // An empty or fully out-of-range span maps to no range instead of an inverted one.
            if (end < start)
                return Range.Empty;

            return Range.StartEnd(start, end);
        }
    }
}
