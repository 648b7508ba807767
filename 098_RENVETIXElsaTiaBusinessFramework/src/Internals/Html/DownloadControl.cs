namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	using System;

	/// <summary>
	/// DownloadControl specifies what Trident downloads and executes.
	/// </summary>
	[Flags]
	public enum DownloadControl
	{
		/// <summary>
		/// Default sets no bits. The two ATLAS_DEFAULTS sets differ only by NO_SCRIPTS, and neither
		/// sets VIDEOS or BGSOUNDS.
		/// </summary>
		Default = 0,
		DLIMAGES = 0x00000010,
		VIDEOS = 0x00000020,
		BGSOUNDS = 0x00000040,
		NO_SCRIPTS = 0x00000080,
		NO_JAVA = 0x00000100,
		NO_RUNACTIVEXCTLS = 0x00000200,
		NO_DLACTIVEXCTLS = 0x00000400,
		DOWNLOADONLY = 0x00000800,
		NO_FRAMEDOWNLOAD = 0x00001000,
		RESYNCHRONIZE = 0x00002000,
		PRAGMA_NO_CACHE = 0x00004000,
		NO_BEHAVIORS = 0x00008000,
		NO_METACHARSET = 0x00010000,
		URL_ENCODING_DISABLE_UTF8 = 0x00020000,
		URL_ENCODING_ENABLE_UTF8 = 0x00040000,
		NOFRAMES = 0x00080000,
		FORCEOFFLINE = 0x10000000,
		NO_CLIENTPULL = 0x20000000,
		SILENT = 0x40000000,
		/// <summary>
		/// 0x80000000 exceeds int.MaxValue, so it needs unchecked and is negative as an int.
		/// OFFLINE aliases the same bit.
		/// </summary>
		OFFLINEIFNOTCONNECTED = unchecked((int)0x80000000),
		OFFLINE = OFFLINEIFNOTCONNECTED,

		/// <summary>
		/// Combination of flags we set to download control of Trident
		/// when we want to enable script execution.
		/// </summary>
		ATLAS_DEFAULTS_ENABLE_SCRIPT =
			SILENT |
			NO_CLIENTPULL |
			FORCEOFFLINE |
			NOFRAMES |
			NO_BEHAVIORS |
			PRAGMA_NO_CACHE |
			RESYNCHRONIZE |
			NO_FRAMEDOWNLOAD |
			NO_DLACTIVEXCTLS |
			NO_RUNACTIVEXCTLS |
			NO_JAVA |
			DLIMAGES,

		/// <summary>
		/// Combination of flags we set to download control of Trident
		/// when we want to disable script execution.
		/// </summary>
		ATLAS_DEFAULTS_DISABLE_SCRIPT =
			SILENT |
			NO_CLIENTPULL |
			FORCEOFFLINE |
			NOFRAMES |
			NO_BEHAVIORS |
			PRAGMA_NO_CACHE |
			RESYNCHRONIZE |
			NO_FRAMEDOWNLOAD |
			NO_DLACTIVEXCTLS |
			NO_RUNACTIVEXCTLS |
			NO_JAVA |
			NO_SCRIPTS |
			DLIMAGES
	}
}
