/*
 * Adds a paragraph's index, semantic intent and content list to the shared shape; the first item
 * may be a separator.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics {
	using System.Collections.Generic;

	using JetBrains.Annotations;

	using DocumentModel;

	/// <summary>
	///     A paragraph of a document.
	/// </summary>
	[PublicAPI]
	public interface IParagraph : IContent {
		int Index { get; }

		SemanticIntent SemanticIntent { get; }

		[NotNull]
		IReadOnlyList<IParagraphContent> Content { get; }
	}
}
