using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Surveys;

/// <summary> A continuous stretch of decoded survey text; its context location is the survey location of that
///   stretch. </summary>
public sealed class SurveyTextSegment : TextSegment
{
    private readonly SurveyAnalysisText _analysisText;
    private readonly Range _codeUnitRange;

    public SurveyTextSegment(SurveyAnalysisText analysisText, Range codeUnitRange)
    {
        Contract.RequiresNotNull(analysisText, nameof(analysisText));

        _analysisText = analysisText;
        _codeUnitRange = codeUnitRange;

        // The text is copied once here; the range has to lie inside the analysis text or Substring
        // throws.
        Text = analysisText.Text.Substring(codeUnitRange.Start, codeUnitRange.Length);
    }

    public override string Text { get; }

    public override ILocation GetContextLocation()
    {
        // The location is built from the same range, so the segment text and its location cover
        // the same code units.
        return SurveyAnalysisTextProvider.ToLocation(_analysisText, _codeUnitRange);
    }

    /// <summary>
    /// A match range is relative to the segment text; it is moved into the analysis text before
    /// it is turned into a survey location.
    /// </summary>
    public override ILocation GetLocationFromRange(Range codeUnitRange)
    {
        return SurveyAnalysisTextProvider.ToLocation(_analysisText,
            Range.StartLength(_codeUnitRange.Start + codeUnitRange.Start, codeUnitRange.Length));
    }

    public override string NormalizeString(string value)
    {
        // Survey text is searched exactly as it is stored.
        return value;
    }
}
