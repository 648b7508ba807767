/*
 * Movement directions, None being 0, plus Home and End.
 */
namespace RENVETIX.ElsaTia.UI.Documents {
	public enum Direction {
		None, Left, Up, Right, Down, Home, End
	}
}
