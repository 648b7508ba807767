using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.Model.Services.Text
{
	/// <summary>
	///     Indicates a desired enumeration level for document iteration.
	/// </summary>
	[SuppressMessage("ReSharper", "StyleCop.SA1602", Justification = "Nope")]
	public enum TextEnumerationType
	{
		/// <summary>
		/// Members run from smallest to largest unit of text.
		/// </summary>
		Word,
		Sentence,
		Paragraph,
		Chapter,
		Page,
		Document,

		/// <summary>
		/// Search levels of text queries and auto-coding, numbered after the units above (saved
		/// queries store the number). Character searches the whole text; a mutable word is a word
		/// pattern with wildcards; a real word is an ICU word; an occurrence is the match itself.
		/// </summary>
		Character,
		Occurrence,
		MutableWord,
		RealWord,
		EnumerateAllSegments,

		/// <summary>
		/// A page's lines, and a context around a position.
		/// </summary>
		Line,
		Context,

		/// <summary>
		/// Names callers use for the units above.
		/// </summary>
		Words = Word,
		Sentences = Sentence,
		Paragraphs = Paragraph,
		AllMatches = Character,
		Normal = Character,

		/// <summary>
		/// Names the text search uses: fixed length hits are the matches themselves; hits at the
		/// search term's length are the whole words that a wildcard pattern matches.
		/// </summary>
		FixedLength = Occurrence,
		SearchTermLength = Word,
		EstimatedRegexTraverser = EnumerateAllSegments,
	}
}
