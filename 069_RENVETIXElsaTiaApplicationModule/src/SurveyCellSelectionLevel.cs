namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	/// <summary>Cell selection levels, from smallest to largest.</summary>
	internal enum SurveyCellSelectionLevel
	{
		/// <summary>
		/// Order matters: later members mean larger selections.
		/// </summary>
		Cursor,
		Word,
		Sentence,
		Paragraph,
		Cell,
	}
}
