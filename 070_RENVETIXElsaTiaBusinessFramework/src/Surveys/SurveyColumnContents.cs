/*
 * Holds one column's raw text, its header cell and its body cells in order, storing the list as
 * passed.
 */
using System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

public class SurveyColumnContents
{
    public string HeaderRowContent { get; }
    public List<string> BodyRowContents { get; }

    public SurveyColumnContents(string headerRowContent, List<string> bodyRowContents)
    {
        HeaderRowContent = headerRowContent;
        BodyRowContents = bodyRowContents;
    }
}
