using System.Collections.Generic;
using System.Globalization;
using NLog;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

/// <summary>
/// Represents a specialized text match that was found by RegEx, see for example at <see cref="CodeTextMatcherService"/>
/// </summary>
public sealed class CodeTextMatch : TextMatch {

    /// <summary>
    /// Gets or sets a read-only list of candidate codes.
    /// </summary>
    public IReadOnlyList<string> Codes { get; set; }

    /// <summary>
    /// Taken from the text container when the match is created, so it keeps that value even if the
    /// container's culture changes later.
    /// </summary>
    public CultureInfo CultureInfo { get; }



    private static readonly Logger Log = LogManager.GetCurrentClassLogger();



    /// <summary>
    /// Initializes a new instance of the <see cref="CodeTextMatch"/> class with the text container and codes.
    /// </summary>
    /// <param name="textContainer">The container holding the text where the match occurs.</param>
    /// <param name="codes">The list of codes associated with this match.</param>
    public CodeTextMatch(ITextContainer textContainer, IReadOnlyList<string> codes) : base(textContainer, 0.RangeWithLength(textContainer.RangeInsideContainer.Length), textContainer.Content) {
        // This overload spans the whole container: the range starts at zero with the container's
        // length, and the content is the container's text.
        Codes = codes;
        CultureInfo = textContainer.CultureInfo;
    }



    /// <summary>
    /// Initializes a new instance of the <see cref="CodeTextMatch"/> class with text container, range inside container, and codes.
    /// </summary>
    /// <param name="textContainer">The container holding the text where the match occurs.</param>
    /// <param name="rangeInsideContainer">The range within the text container where the match is found.</param>
    /// <param name="codes">The list of codes associated with this match.</param>
    public CodeTextMatch(ITextContainer textContainer, Range rangeInsideContainer, IReadOnlyList<string> codes) : base(textContainer, rangeInsideContainer, null) {
        // Content is passed as null, so whatever the base does with a null content applies to this
        // overload.
        Codes = codes;
        CultureInfo = textContainer.CultureInfo;
    }



    /// <summary>
    /// Initializes a new instance of the <see cref="CodeTextMatch"/> class with text container, range inside container, codes, and content.
    /// </summary>
    /// <param name="textContainer">The container holding the text where the match occurs.</param>
    /// <param name="rangeInsideContainer">The range within the text container where the match is found.</param>
    /// <param name="codes">The list of codes associated with this match.</param>
    /// <param name="content">The actual content of the matched text segment.</param>
    public CodeTextMatch(ITextContainer textContainer, Range rangeInsideContainer, IReadOnlyList<string> codes, string content) : base(textContainer, rangeInsideContainer, content) {
        Codes = codes;
        CultureInfo = textContainer.CultureInfo;
    }

}
