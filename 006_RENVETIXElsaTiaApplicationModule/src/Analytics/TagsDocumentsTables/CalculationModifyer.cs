/*
 * Three ways a table calculation can treat its values.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
	public enum CalculationModifyer
	{
		Unmodified,
		Normalized,
		Binarized
	}
}
