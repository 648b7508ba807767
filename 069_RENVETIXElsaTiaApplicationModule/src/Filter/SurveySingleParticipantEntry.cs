/*
 * Immutable snapshot of orientation, filter visibility and per-item check states. A null
 * check-state list becomes an empty one.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	internal sealed class SurveySingleParticipantEntry
	{
		internal SurveySingleParticipantEntry(SurveyOrientation orientation, bool wasFilterVisible, IReadOnlyList<bool> checkStates)
		{
			Orientation = orientation;
			WasFilterVisible = wasFilterVisible;
			CheckStates = checkStates ?? new bool[0];
		}

		internal SurveyOrientation Orientation { get; }
		internal bool WasFilterVisible { get; }
		internal IReadOnlyList<bool> CheckStates { get; }
	}
}
