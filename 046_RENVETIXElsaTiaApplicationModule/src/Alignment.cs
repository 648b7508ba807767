/*
 * Lists ways to line up or spread items: four horizontal choices with values 0 to 3, then four
 * vertical choices with values 4 to 7.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
	public enum Alignment
	{
		// Horizontal Alignment
		HorizontalAlignLeft = 0,
		HorizontalAlignRight = 1,
		HorizontalAlignCenter = 2,
		HorizontalAlignDistribute = 3,

		// Vertical Alignment
		VerticalAlignTop = 4,
		VerticalAlignBottom = 5,
		VerticalAlignCenter = 6,
		VerticalAlignDistribute = 7
	}
}
