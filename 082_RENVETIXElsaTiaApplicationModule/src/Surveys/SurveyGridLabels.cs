using System.Globalization;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;

/// <summary>
/// Label rules shared by the survey grid and by survey references.
/// </summary>
/// <remarks>
/// Questions are lettered by their position among the questions other than Name.
/// Participants are numbered 1, 2, 3, ... by their row position.
/// </remarks>
public static class SurveyGridLabels
{
    /// <summary>
    /// The separator between a label and the text it labels.
    /// </summary>
    public const string LabelSeparator = " : ";

    public static string QuestionLabel(int questionIndex, int nameColumnIndex) => Letters(LabelIndex(questionIndex, nameColumnIndex));

    public static string ParticipantLabel(int participantIndex) => Number(participantIndex);

    /// <summary>
    /// A question's place among the questions it is lettered against, which is every question but Name.
    /// </summary>
    /// <param name="nameColumnIndex">-1 when the table has no Name question.</param>
    public static int LabelIndex(int questionIndex, int nameColumnIndex)
    {
        // Questions after Name move up one place. With Name at column 1, column 3 gets position 2.
        if (nameColumnIndex < 0 || questionIndex < nameColumnIndex)
        {
            return questionIndex;
        }

        if (questionIndex == nameColumnIndex)
        {
            return -1;
        }

        return questionIndex - 1;
    }

    /// <remarks>
    /// Without a label, only <paramref name="content"/> is returned; without content, only
    /// <paramref name="label"/> is returned, with no separator.
    /// </remarks>
    public static string Combine(string label, string content) =>
        string.IsNullOrEmpty(label) ? content ?? string.Empty
        : !string.IsNullOrEmpty(content) ? string.Concat(label, LabelSeparator, content)
        : label;

    /// <summary>
    /// A negative position gives no label rather than a letter.
    /// </summary>
    private static string Letters(int position) => position < 0
        ? string.Empty
        : BusinessFramework.Text.Surveys.SurveyColumn.LabelForIndex(position);

    /// <summary>
    /// Rows are zero-based, so row 0 is shown as "1".
    /// </summary>
    private static string Number(int position) => position < 0
        ? string.Empty
        : (position + 1).ToString(CultureInfo.CurrentCulture);
}
