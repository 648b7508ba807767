/*
 * Empty abstract base from which both PaintableFragment and PaintableText derive.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{
	public abstract class PaintableTextBase
	{
		protected PaintableTextBase()
		{
		}

	}
}
