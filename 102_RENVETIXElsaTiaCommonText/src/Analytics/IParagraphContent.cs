/*
 * One item inside a paragraph, linking back to its owning paragraph.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics {
	using JetBrains.Annotations;

	[PublicAPI]
	public interface IParagraphContent : IContent {
		[NotNull]
		IParagraph Paragraph { get; }
	}
}
