/*
 * Distinguishes selectable, non-codable and right-aligned text cell presentations.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	public enum SurveyCellPresentation
	{
		SelectableText,
		NonCodableText,
		RightAlignedText,
		NonCodableRightAlignedText,
	}
}
