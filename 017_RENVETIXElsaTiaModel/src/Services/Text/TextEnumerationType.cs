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
		/// Names callers use for the units above.
		/// </summary>
		Words = Word,
		Paragraphs = Paragraph,

		/// <summary>
		/// Words without the punctuation and spaces between them, a page's lines, and a context
		/// around a position.
		/// </summary>
		RealWord = 6,
		Line = 7,
		Context = 8,
	}
}
