using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// Asks the viewer that shows the searched document to replace matches of the search.
	/// </summary>
	public class RequestReplaceEventArgs : EventArgs
	{
		public RequestReplaceEventArgs(string replaceText, List<HtmlHit> hits)
		{
			ReplaceText = replaceText;
			Hits = hits;
		}

		/// <summary>
		/// The text that takes the place of each match; null or empty deletes the match.
		/// </summary>
		public string ReplaceText { get; }

		/// <summary>
		/// The matches to replace: the current one for a single replace, all of them for replace all.
		/// </summary>
		public List<HtmlHit> Hits { get; }
	}
}
