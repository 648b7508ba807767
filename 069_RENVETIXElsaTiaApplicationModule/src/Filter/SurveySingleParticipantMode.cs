/*
 * Pure rules for single-participant mode. The mode can be toggled only when transposing is
 * possible and there is more than one participant. It is active only when a document is loaded,
 * the filter is visible, the view is transposed and exactly one participant is checked.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	internal static class SurveySingleParticipantMode
	{
		internal static bool CanToggle(bool canTranspose, int participantCount)
			=> canTranspose && (participantCount > 1);

		internal static bool IsActive(bool isDocumentLoaded, bool isFilterVisible, bool isTransposed, int checkedParticipantCount)
			=> isDocumentLoaded && isFilterVisible && isTransposed && (checkedParticipantCount == 1);

		internal static bool IsShowingSingleParticipantColumn(bool isTransposed, int shownParticipantCount)
			=> isTransposed && (shownParticipantCount == 1);

		internal static int ResolveTarget(int participantOfSelectedCell, int participantOfGridSelection, int firstShownParticipant, int participantCount)
		{
			// Returns -1 when there are no participants. Otherwise the first in-range candidate
			// wins, falling back to 0; for example, count 3, cell -1, grid 5 and shown 2 give 2.
			if (participantCount <= 0)
				return -1;
			if (IsParticipant(participantOfSelectedCell, participantCount))
				return participantOfSelectedCell;
			if (IsParticipant(participantOfGridSelection, participantCount))
				return participantOfGridSelection;
			if (IsParticipant(firstShownParticipant, participantCount))
				return firstShownParticipant;
			return 0;
		}

		private static bool IsParticipant(int participantIndex, int participantCount)
			=> (participantIndex >= 0) && (participantIndex < participantCount);
	}
}
