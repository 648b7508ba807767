using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>The characters one step of the click ladder selects in a cell.</summary>
internal readonly struct SurveyCellSelection {
	/// <summary>
	/// Start and Length are character offsets in the cell text; a Cursor selection has length 0.
	/// </summary>
	internal SurveyCellSelection(SurveyCellSelectionLevel level, Int32 start, Int32 length) {
		Level = level;
		Start = start;
		Length = length;
	}
	internal SurveyCellSelectionLevel Level {
		get;
	}
	internal Int32 Start {
		get;
	}
	internal Int32 Length {
		get;
	}
}
