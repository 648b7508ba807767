using System;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// Starting point of text analysis: a container just the container as is. A text container with
    /// matches or notes excluded etc. The content is the single source of truth.
    /// </summary>
    /// <remarks>
    ///  this interface is not generic, although this would make sense;
    ///  the overhead lies beyond the scope of this case study
    /// </remarks>
    public interface IText
    {
        /// <summary>
        /// Range of this text relative to its direct parent container, while AbsoluteRange is
        /// relative to the outermost container.
        /// </summary>
        Range RangeInsideContainer { get; }

        /// <summary>
        /// Absolute range of the start and the end of this text container inside the outermost container.
        /// If the outermost container is a document e.g. the absolute range encompasses the beginning of the
        /// document to the end of the document
        /// </summary>
        Range AbsoluteRange { get; } // server always knows these presentation decoupled

        /// <summary>
        /// The content of this  <see cref="IText"/> as a <see cref="string"/>.
        /// If this isn't a <see cref="ITextMatch"/> but a full blow <see cref="ITextContainer"/>
        /// such as a document, the whole document is retrieved, if this <see cref="IText"/> is
        /// a <see cref="ITextMatch"/> the starting <see cref="Range"/> <see cref="RangeInsideContainer"/>
        /// undergoes some transformation before it really gets assigned.
        /// e.g. to not start the retrieving in the middle of a <see cref="word"/>, but a few characters
        /// before, if the <see cref="ITextContainer"/> is a <see cref="ContainerTypes.Document"/>
        /// or to start before the preceding <see cref="ContainerTypes.Sentence"/>
        /// </summary>
        string Content { get; }

        /// <summary>
        /// ID that the application server provides for easy of this container relative to the parent.
        /// This is to ensure distinct results in the media finds window. Otherwise the two matches of the below example
        /// <c>"witness threw the rock... Then the witness waited...."</c> when searching for <c>"witness"</c>
        /// would be distinct, their context (by means of a sentence would be greylisted)
        /// </summary>
        int Index { get; set; }
    }
}
