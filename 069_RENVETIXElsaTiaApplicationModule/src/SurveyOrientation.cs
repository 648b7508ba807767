namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	/// <summary>
	///  Orientation to use when displaying a Document.
	/// </summary>
	public enum SurveyOrientation
	{
		///<summary> Each Participant in a separate column. </summary>
		Normal = 0,
		///<summary> Each Participant in a separate row. </summary>
		Transposed = 1
	}
}
