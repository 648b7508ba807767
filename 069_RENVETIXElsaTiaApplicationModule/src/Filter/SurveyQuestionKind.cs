/*
 * Classifies survey columns; filters skip RowLabel and bulk-toggle Closed.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	public enum SurveyQuestionKind
	{
		OpenEnded = 0,
		Closed = 1,
		Other = 2,
		RowLabel = 3,
	}
}
