/*
 * Common shape of a document and its parts: text, run id, and extents in code units, natural
 * characters and text positions.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics {
	using JetBrains.Annotations;

	public interface IContent {
		int RunId { get; }

		[NotNull]
		Document Document { get; }

		/// <summary>
		///     Text of the content.
		/// </summary>
		[NotNull]
		string Text { get; }

		int CodeUnitLength { get; }

		Range CodeUnitRange { get; }

		int NaturalLength { get; }

		Range NaturalRange { get; }

		TextRange TextRange { get; }

		[CanBeNull]
		IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex);
	}
}
