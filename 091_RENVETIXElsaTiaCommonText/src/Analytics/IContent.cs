using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
    /// <summary>
    /// Descendent of IContent may contain links to other content (e.g., memos may contain links to _quotations).
    /// </summary>
    public interface IContent
    {
        /// <summary>
        /// The owning document of this content.
        /// </summary>
        Document Document { get; }
        /// <summary>
        /// The text represented by this content.
        /// </summary>
        /// <remarks>
        /// May contain alterations from the actual document. For instance tabulators can be 
        /// replaced by spaces.
        /// </remarks>
        string Text { get; }
        /// <summary>
        /// The length of the text region represented by this content in code units.
        /// </summary>
        /// <remarks>
        /// May differ from the length of the <see cref="Text"/> because each text element
        /// has a character width of 1. Text elements are two-byte UTF-16 code units wide.
        /// See http://unicode.org/reports/tr19/#Basic_Concepts for further details.
        /// </remarks>
        /// <seealso cref="CodeUnitRange"/>
        int CodeUnitLength { get; }
        /// <summary>
        /// The range of code unit indices mapping to the text region represented by this text 
        /// content.
        /// </summary>
        /// <remarks>
        /// This range starts with index 0.
        /// See http://unicode.org/reports/tr19/#Basic_Concepts for further details on text 
        /// elements and code units.
        /// </remarks>
        /// <seealso cref="CodeUnitLength"/>
        Range CodeUnitRange { get; }
        /// <summary>
        /// The length of the text region represented by this content in natural text elements.
        /// </summary>
        /// <remarks>
        /// May differ from the length of the <see cref="Text"/> because it doesn't account
        /// for alterations of the text that may occur in the <see cref="Text"/> property.
        /// </remarks>
        int NaturalLength { get; }
        /// <summary>
        /// The range of natural text element indices mapping to the text region represented by 
        /// this text content.
        /// </summary>
        /// <remarks>
        /// This range starts with index 0.
        /// </remarks>
        /// <seealso cref="NaturalLength"/>
        Range NaturalRange { get; }
        /// <summary>
        /// The text range.
        /// </summary>
        TextRange TextRange { get; }
        /// <summary>
        /// Get the inner-most paragraph content that contains the natural text element with the 
        /// specified index. 
        /// </summary>
        /// <param name="codeUnitIndex">
        /// The index of the code unit to test.
        /// </param>
        /// <returns>
        /// Returns <c>this</c> if the specified index is a valid index and there is no 
        /// inner-most paragraph content. Returns <c>null</c> if the specified index is less than
        /// 0 or greater equal to this content's <see cref="NaturalLength"/>.
        /// </returns>

        IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex);
    }
    /// <summary>
    /// Internal view of a document that exposes its bookmark ranges alongside its length in code
    /// units.
    /// </summary>
    interface IDocumentWithBookmarks
    {
        int CodeUnitLength { get; }
        BookmarkRange[] BookmarkRanges { get; }
    }
    /// <summary>
    /// Internal view used by TextPositionExtensions. Both arrays must be sorted: run infos by
    /// CodeUnitIndex and mappings by RunId.
    /// </summary>
    interface IDocumentWithTextContent
    {
        int CodeUnitLength { get; }
        CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos { get; }
        RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings { get; }
    }
    public interface IParagraph : IContent
    {
        /// <summary>
        /// Gets the index of this paragraph (0-based).
        /// </summary>
        int Index { get; }
        /// <summary>
        /// The paragraph's intent, which influences its style.
        /// </summary>
        SemanticIntent SemanticIntent { get; }
        /// <summary>
        /// The runs and other content of this paragraph in document order.
        /// </summary>
        IReadOnlyList<IParagraphContent> Content { get; }
    }
    public interface IParagraphContent : IContent
    {
        /// <summary>
        /// Identifies the run; TextPosition refers to content through this id.
        /// </summary>
        int RunId { get; }
        IParagraph Paragraph { get; }
    }
    /// <summary>
    /// A run of text with its language and reading direction.
    /// </summary>
    public interface ITextRun : IParagraphContent, IContent
    {
        string Language { get; }
        bool IsRightToLeft { get; }
    }
}
