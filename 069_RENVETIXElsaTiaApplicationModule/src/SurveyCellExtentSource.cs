namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	internal enum SurveyCellExtentSource
	{
		/// <summary>Selection start and end character indexes.</summary>
		TextRange,
		/// <summary>
		/// Extent taken from the shown text block.
		/// </summary>
		TextBlockExtent,
		/// <summary>Whole cell.</summary>
		WholeCell,
	}
}
