using System;
using System.Globalization;
using System.Threading;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// This interface defines a container of text. It can be a whole document, a sentence, a paragraph or even a
    /// single word
    /// </summary>
    public interface ITextContainer : IText // note is not generic as we need to save all the children regardless of their type for now
    {
        /// <summary>
        /// <see cref="Guid"/> of the main document this <see cref="ITextContainer"/> is part of.
        /// If this <see cref="ITextContainer"/> is not part of a main document this
        /// <see cref="Guid"/> will be <see cref="Guid.Empty"/>
        /// </summary>
        /// <remarks>
        /// Useful for caching
        /// </remarks>
        Guid DocumentGuid { get; }

        /// <summary>
        /// I18N-relevant metadata
        /// </summary>
        /// <A href="https://docs.microsoft.com/en-us/dotnet/standard/globalization-localization/culture-types#netframework-culture-types">
        /// The .NET Frameworks notion of global/local culture</A>
        /// <remarks>
        /// Inspired by <see cref="Thread"/>.CurrentCulture
        /// </remarks>
        CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// The parent <see cref="ITextContainer"/>: If this one is a <see cref="Word"/>, the parent is e.g. a <see cref="Sentence"/>
        /// If this one is a <see cref="Sentence"/>, the parent is e.g. a <see cref="Paragraph"/>.
        /// If this one is a document the parent is <c>null</c>
        /// </summary>
        /// <remarks>
        /// Containers and all its parents are important for touching and overlapping stuff
        /// because you know from this description if hits happened in:
        /// a comment, citation paragraph, citation sentence or a citation word
        /// </remarks>
        ITextContainer ParentContainer { get; }
    }
}
