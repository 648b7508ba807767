namespace RENVETIX.ElsaTia.Common.Text.Analytics {
	using JetBrains.Annotations;

	public interface ITextRun : IParagraphContent {
		/// <summary>
		///     The language that the text run is written in, or <see langword="null" /> if the language is unspecified. The string
		///     may be
		///     an ISO code or another code for the language. <see cref="Document.LanguageMap" />.
		/// </summary>
		[CanBeNull]
		string Language { get; }

		/// <summary>
		///     Indicates whether the run is Right to left.
		/// </summary>
		bool IsRightToLeft { get; }
	}
}
