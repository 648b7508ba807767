/*
 * Parses a header cell into a title and an optional comment. A leading type-prefix character is
 * dropped first. Open-ended columns also get a Code built from the title and comment.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

public class SurveyColumnInfo
{
    public SurveyColumnType ColumnType { get; }
    public string Title { get; }
    public string Comment { get; }
    public Code Code { get; }

    public SurveyColumnInfo(SurveyColumnType columnType, string headerCellText)
    {
        ColumnType = columnType;

        string toProcess = headerCellText;
        if (toProcess.Length > 0 && SurveyColumn.TypesByPrefix.ContainsKey(toProcess.ToCharArray()[0]))
        {
            toProcess = toProcess[1..];
        }

        string[] separators = new[] { "::" };
        string[] items = toProcess.Split(separators, StringSplitOptions.None);

        // With no "::" or with more than one, the whole remainder becomes the title and Comment
        // stays null; "#Q::a::b" gives title "Q::a::b". Nothing is trimmed.
        if (items.Length == 2)
        {
            toProcess = items[0];
            Comment = items[1];
        }

        Title = toProcess;

        if (columnType == SurveyColumnType.QuestionOpenEnded)
        {
            Code = new Code(Title, Comment);
        }
    }
}
