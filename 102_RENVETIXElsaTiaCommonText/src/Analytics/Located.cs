/*
 * Chooses whether a text position falls before or after a character.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics {
	public enum Located {
		Before,
		After
	}
}
