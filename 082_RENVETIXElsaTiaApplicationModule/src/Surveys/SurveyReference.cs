using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;

/// <summary>
/// How a survey cell is written where a reference is shown.
/// </summary>
/// <remarks>
/// A cell is written as its question's label (<see cref="SurveyGridLabels.QuestionLabel"/>)
/// followed by its participant's number (<see cref="SurveyGridLabels.ParticipantLabel"/>).
/// </remarks>
public static class SurveyReference
{
    /// <summary>
    /// With Name at column 1, a cell at column 2, row 0 is the letters for position 1 followed by
    /// "1", with no separator. A negative row or column leaves its part empty.
    /// </summary>
    public static string Format(SurveyLocation location, int nameColumnIndex)
    {
        ArgumentNullException.ThrowIfNull(location);

        string question = SurveyGridLabels.QuestionLabel(location.Column, nameColumnIndex);
        string participant = SurveyGridLabels.ParticipantLabel(location.Row);

        return $"{question}{participant}".NlsNeutral();
    }
}
