using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;

public static partial class AIHelper
{
    /// <summary>
    /// The anchor of one survey cell: the part of the cell that its first unit covers, with the
    /// code names of every unit that reached the cell.
    /// </summary>
    private sealed partial class SurveyAnchorBuilder
    {
        /// <summary>
        /// Where the anchor starts in the survey's analysis text.
        /// </summary>
        public int TextStart => Math.Max(_segment.TextStart, AnalysisUnitRange(_firstUnit).Start);

        /// <summary>
        /// Exclusive end of the anchor in the survey's analysis text.
        /// </summary>
        private int TextEnd
        {
            get
            {
                var range = AnalysisUnitRange(_firstUnit);
                return Math.Min(_segment.TextEnd, range.Start + range.Length);
            }
        }

        /// <summary>
        /// The result for the cell; the location's indices are relative to the cell's text and
        /// span from the first index up to, not including, the last.
        /// </summary>
        public AICodingResult Build()
        {
            var firstIndex = TextStart - _segment.TextStart;
            var lastIndex = Math.Max(firstIndex, TextEnd - _segment.TextStart);
            var location = new SurveyLocation(_segment.Row, _segment.Column, firstIndex, lastIndex);
            return new AICodingResult(location, new List<string>(_codeNames), _firstUnit);
        }
    }
}
