namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	/// <summary>
	/// Describes the state the ActiveX control is in.
	/// </summary>
	public enum ActiveXState
	{
		/// <summary>Passive - Control not loaded</summary>
		Passive = 0,

		/// <summary>Loaded - Loaded from persistence</summary>
		Loaded = 1,

		/// <summary>Running - COM instance created</summary>
		Running = 2,

		/// <summary>InPlaceActive - In place activated</summary>
		InPlaceActive = 4,

		/// <summary>Active - UI activated</summary>
		UIActive = 8
	}
}
