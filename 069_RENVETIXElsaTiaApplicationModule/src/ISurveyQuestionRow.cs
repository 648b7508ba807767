/*
 * Exposes a row's cell presentation and the name of its question column.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	internal interface ISurveyQuestionRow
	{
		SurveyCellPresentation CellPresentation { get; }
		string QuestionColumnName { get; }
	}
}
