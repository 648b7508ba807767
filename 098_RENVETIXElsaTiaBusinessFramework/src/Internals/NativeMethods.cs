namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	using ElsaTia.BusinessFramework.HtmlControls.Internals.Html;
	using ElsaTia.Com;

	/// <summary>
	/// The URL functions of the system's URL moniker library that the HTML controls call.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// The flags of <see cref="CoInternetCombineUrl"/>, as the library defines them.
		/// </summary>
		[Flags]
		internal enum CombineUrlFlags
		{
			BrowserMode = 0x02000000,
			Decode = 0x10000000,
			EncodePercent = 0x00001000,
			EncodeSpacesOnly = 0x04000000,
			NoEncode = 0x20000000,
			NoMeta = 0x08000000
		}

		/// <summary>
		/// The longest result that the URL functions return.
		/// </summary>
		private const int MaxUrlLength = 2084;

		[DllImport("urlmon.dll")]
		internal static extern HRESULT CoInternetGetSession(int dwSessionMode,
			[MarshalAs(UnmanagedType.Interface)] out IInternetSession ppIInternetSession, int dwReserved);

		[DllImport("urlmon.dll", EntryPoint = "CoInternetParseUrl", CharSet = CharSet.Unicode)]
		private static extern HRESULT CoInternetParseUrlNative(string pwzUrl, ParseAction parseAction, int dwFlags,
			StringBuilder pszResult, int cchResult, out int pcchResult, int dwReserved);

		[DllImport("urlmon.dll", EntryPoint = "CoInternetCombineUrl", CharSet = CharSet.Unicode)]
		private static extern HRESULT CoInternetCombineUrlNative(string pwzBaseUrl, string pwzRelativeUrl, CombineUrlFlags dwCombineFlags,
			StringBuilder pszResult, int cchResult, out int pcchResult, int dwReserved);

		/// <summary>
		/// Parses the URL for the given action (its scheme, its path, the URL of a path…); null
		/// if the library can't.
		/// </summary>
		internal static string CoInternetParseUrl(string url, ParseAction parseAction, int flags)
		{
			var result = new StringBuilder(MaxUrlLength);
			return CoInternetParseUrlNative(url, parseAction, flags, result, result.Capacity, out _, 0).Succeeded
				? result.ToString()
				: null;
		}

		/// <summary>
		/// Combines a base URL and a relative URL; null if the library can't.
		/// </summary>
		internal static string CoInternetCombineUrl(string baseUrl, string relativeUrl, CombineUrlFlags flags)
		{
			var result = new StringBuilder(MaxUrlLength);
			return CoInternetCombineUrlNative(baseUrl, relativeUrl, flags, result, result.Capacity, out _, 0).Succeeded
				? result.ToString()
				: null;
		}
	}
}
