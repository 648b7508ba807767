#pragma warning disable 1591
using System;
namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Defines the semantic extent of a user-selected range.
    /// </summary>
    public enum ContentExtent
    {
        /// <summary>
        /// Invalid extent.
        /// </summary>
        None,

        /// <summary>
        /// Single word.
        /// </summary>
        Word,

        /// <summary>
        /// Sentence.
        /// </summary>
        Sentence,

        /// <summary>
        /// Paragraph line.
        /// </summary>
        Line,

        /// <summary>
        /// Paragraph.
        /// </summary>
        Paragraph,

        /// <summary>
        /// A collection of multiple paragraphs containing a title and no other title.
        /// </summary>
        Chapter,

        /// <summary>
        /// The whole document.
        /// </summary>
        Document,

        /// <summary>
        /// Same as <see cref="Document"/>.
        /// </summary>
        Whole = Document,

        /// <summary>
        /// Several paragraphs together.
        /// </summary>
        Paragraphs,

        /// <summary>
        /// Several sentences together.
        /// </summary>
        Sentences,

        /// <summary>
        /// The extent of a search result itself.
        /// </summary>
        Result,

        /// <summary>
        /// A memo.
        /// </summary>
        Memo,

        /// <summary>
        /// A finished annotation.
        /// </summary>
        AnnotationDone,

        /// <summary>
        /// An annotation.
        /// </summary>
        Annotation,

        /// <summary>
        /// A quotation.
        /// </summary>
        Quote,

        /// <summary>
        /// Several memos together.
        /// </summary>
        Memos,

        /// <summary>
        /// Annotations and memos together.
        /// </summary>
        AnnotationsAndMemos,

        /// <summary>
        /// The text content.
        /// </summary>
        Text,

        /// <summary>
        /// The text content together with a survey's numeric answers.
        /// </summary>
        TextAndSurveyNumerics,
    }

    /// <summary>
    /// The values are negative so they cannot be confused with a valid non-negative offset.
    /// </summary>
    public enum RelativePosition
    {
        /// <summary>
        /// The position is at the start of the search range.
        /// </summary>
        AtStart = -1,

        /// <summary>
        /// The position is at the end of the search range.
        /// </summary>
        AtEnd = -2,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Start = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        End = AtEnd,
        /// <summary>
        /// Outside the run, before it: the position is stored as <see cref="AtStart"/>.
        /// </summary>
        OutOfRangeToTheLeft = AtStart,
        /// <summary>
        /// Outside the run, after it: the position is stored as <see cref="AtEnd"/>.
        /// </summary>
        OutOfRangeToTheRight = AtEnd,
        /// <summary>
        /// Not known yet; neither the start nor the end.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Head = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        Tail = AtEnd,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Before = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        After = AtEnd,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Begin = AtStart,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        RunStart = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        RunEndBeforeTerminals = AtEnd,
    }

    /// <summary>
    /// Uses the same negative values as RelativePosition.
    /// </summary>
    public enum ElementLocation
    {
        AtStart = -1,
        AtEnd = -2,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Start = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        End = AtEnd,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Before = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        After = AtEnd,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        Head = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        Tail = AtEnd,
        /// <summary>
        /// Same as <see cref="AtStart"/>.
        /// </summary>
        AfterElementStart = AtStart,
        /// <summary>
        /// Same as <see cref="AtEnd"/>.
        /// </summary>
        AfterElementEnd = AtEnd,
    }
}
