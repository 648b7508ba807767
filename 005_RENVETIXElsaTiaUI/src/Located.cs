/*
 * Twelve directions: for each of four sides an exact and an anywhere form, plus four corners.
 */
namespace RENVETIX.ElsaTia.UI {
	public enum Located {
		RightAndAbove,
		ExactlyRight,
		AnywhereRight,
		RightAndBelow,
		ExactlyBelow,
		AnywhereBelow,
		LeftAndBelow,
		ExactlyLeft,
		AnywhereLeft,
		LeftAndAbove,
		ExactlyAbove,
		AnywhereAbove
	}
}
