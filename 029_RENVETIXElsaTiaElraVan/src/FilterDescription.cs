using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ElraVan
{
	/// <summary>
	/// Eine FilterDescription wird genutzt um dem Nutzer zu ermöglichen welche Filter beim Report exportieren
	/// aktiv sind. FilterDescriptions sind neben dem Text zusätzlich Hierarchisch aufgebaut um mehrere aktive Filter übersichtlicher zu 
	/// gestalten. 
	/// </summary>
	public class FilterDescription
	{
		public string Text;

		/// <summary>
		/// Returns a fresh array copy on every read, so callers cannot add to or remove from the
		/// hierarchy through this property; only AddSubDescription grows it.
		/// </summary>
		public IReadOnlyCollection<FilterDescription> SubDescriptions => _SubDescriptions.ToArray();
		private readonly List<FilterDescription> _SubDescriptions;

		public FilterDescription(string text)
		{
			Text = text;
			_SubDescriptions = new List<FilterDescription>();
		}

		/// <summary>
		/// Returns the new child so callers can nest further levels under it; duplicate texts are
		/// allowed and kept in insertion order.
		/// </summary>
		public FilterDescription AddSubDescription(string text)
		{
			FilterDescription fd = new FilterDescription(text);
			_SubDescriptions.Add(fd);
			return fd;
		}
	}
}
