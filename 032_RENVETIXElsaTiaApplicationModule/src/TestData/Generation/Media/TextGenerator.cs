/*
 * Builds random rich-text content for test documents. Each paragraph slot may get a heading drawn
 * at a random level from 1 to 6 with a fixed style per level, and then a body paragraph of a
 * random sentence. Images are inserted at random character positions in that sentence. The number
 * of images per paragraph follows an exponential distribution with a configurable mean. Generation
 * runs inside a builder callback wrapped as a text source, rather than directly in the public
 * method.
 */
using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;

/// <summary>
/// The constructor parameters only seed the public properties below, which callers may change
/// before calling GenerateText.
/// </summary>
internal class TextGenerator(
    int numberOfParagraphs, double headingProbability, double imageMean, Func<Stream>[] images)
{

    #region Initialization

    /// <summary>
    /// The heading font lists fallbacks that are tried when the named face is missing, ending in a
    /// generic sans-serif family.
    /// </summary>
    private static readonly FontFamily HeadingFont =
        new FontFamily("Calibri Light (Headings)", GenericFont.SansSerif, ["Calibri Light", "Calibri"]);
    private static readonly FontFamily BodyFont =
        new FontFamily("Calibri (Body)", GenericFont.SansSerif, ["Calibri"]);

    /// <summary>
    /// Level 1 headings get 12 points of space before them, and levels 2 to 6 get 2 points. All six
    /// use 1.08 line spacing and carry a semantic intent that marks their heading level.
    /// </summary>
    private static readonly ParagraphStyle Heading1Paragraph = new ParagraphStyle()
        .DeriveWithSpacing(Twip.FromPoints(12), Twip.Zero).DeriveWithLineSpacing(LineSpacing.FromLines(value: 1.08))
        .DeriveWithSemanticIntent(SemanticIntent.Header1);
    private static readonly CharacterStyle Heading1Text = new CharacterStyle(
        HeadingFont, FontSize.Default).Derive(FontSize.FromPoints(value: 16)).Derive(
        Color.FromRgb(red: 47, green: 84, blue: 150), Color.Default);

    private static readonly ParagraphStyle Heading2Paragraph = new ParagraphStyle()
        .DeriveWithSpacing(Twip.FromPoints(points: 2), Twip.Zero).DeriveWithLineSpacing(LineSpacing.FromLines(value: 1.08))
        .DeriveWithSemanticIntent(SemanticIntent.Header2);
    private static readonly CharacterStyle Heading2Text = new CharacterStyle(
        HeadingFont, FontSize.Default).Derive(FontSize.FromPoints(value: 13)).Derive(
        Color.FromRgb(red: 47, green: 84, blue: 150), Color.Default);

    private static readonly ParagraphStyle Heading3Paragraph = new ParagraphStyle()
        .DeriveWithSpacing(Twip.FromPoints(points: 2), Twip.Zero).DeriveWithLineSpacing(LineSpacing.FromLines(value: 1.08))
        .DeriveWithSemanticIntent(SemanticIntent.Header3);
    private static readonly CharacterStyle Heading3Text = new CharacterStyle(
        HeadingFont, FontSize.Default).Derive(FontSize.FromPoints(value: 12)).Derive(
        Color.FromRgb(red: 31, green: 55, blue: 99), Color.Default);

    private static readonly ParagraphStyle Heading4Paragraph = new ParagraphStyle()
        .DeriveWithSpacing(Twip.FromPoints(points: 2), Twip.Zero).DeriveWithLineSpacing(LineSpacing.FromLines(value: 1.08))
        .DeriveWithSemanticIntent(SemanticIntent.Header4);
    /// <summary>
    /// Level 4 is the only heading style that adds italics, and levels 4 to 6 share the 11-point
    /// size.
    /// </summary>
    private static readonly CharacterStyle Heading4Text = new CharacterStyle(
        HeadingFont, FontSize.Default).Derive(FontSize.FromPoints(value: 11)).Derive(
        FontStyle.Italic).Derive(
        Color.FromRgb(red: 47, green: 84, blue: 150), Color.Default);

    private static readonly ParagraphStyle Heading5Paragraph = new ParagraphStyle()
        .DeriveWithSpacing(Twip.FromPoints(points: 2), Twip.Zero).DeriveWithLineSpacing(LineSpacing.FromLines(value: 1.08))
        .DeriveWithSemanticIntent(SemanticIntent.Header5);
    private static readonly CharacterStyle Heading5Text = new CharacterStyle(
        HeadingFont, FontSize.Default).Derive(FontSize.FromPoints(value: 11)).Derive(
        Color.FromRgb(red: 47, green: 84, blue: 150), Color.Default);

    private static readonly ParagraphStyle Heading6Paragraph = new ParagraphStyle()
        .DeriveWithSpacing(Twip.FromPoints(points: 2), Twip.Zero).DeriveWithLineSpacing(LineSpacing.FromLines(value: 1.08))
        .DeriveWithSemanticIntent(SemanticIntent.Header6);
    private static readonly CharacterStyle Heading6Text = new CharacterStyle(
        HeadingFont, FontSize.Default).Derive(FontSize.FromPoints(value: 11)).Derive(
        Color.FromRgb(red: 31, green: 55, blue: 99), Color.Default);

    /// <summary>
    /// Body paragraphs use the default paragraph style; only the character style sets the body
    /// font.
    /// </summary>
    private static readonly ParagraphStyle BodyParagraph = ParagraphStyle.Default;
    private static readonly CharacterStyle BodyText = new CharacterStyle(BodyFont, FontSize.Default);

    #endregion Initialization

    #region Generation

    public int NumberOfParagraphs { get; set; } = numberOfParagraphs;
    public double HeadingProbability { get; set; } = headingProbability;
    public double ImageMean { get; set; } = imageMean;
    public Func<Stream>[] Images { get; set; } = images;

    #region GenerateText

    /// <summary>
    /// The lambda is only handed to the source here and is not run, so the random draws happen
    /// whenever the source invokes it. If it is invoked more than once, the content can differ each
    /// time.
    /// </summary>
    public ITextContents GenerateText(bool forDocument)
    {
        return SourceBasedTextContents.FromThreadSafeSource(
            new GenericSource(builder => { GenerateDocument(builder, forDocument); }));
    }

    #endregion GenerateText

    #region GenerateDocument

    private void GenerateDocument(DocumentBuilder documentBuilder, bool forDocument)
    {
        // Content built for a document gets a fresh Guid at its start; other content starts
        // without one.
        if (forDocument)
        {
            documentBuilder.StartDocument(Guid.NewGuid());
        }
        else
        {
            documentBuilder.StartDocument();
        }

        GenerateText(documentBuilder);

        documentBuilder.EndDocument();
    }

    private void GenerateText(DocumentBuilder documentBuilder)
    {
        // Every slot emits at most one heading paragraph, decided by HeadingProbability, followed
        // by one body paragraph.
        for (var paraIndex = 0; paraIndex < NumberOfParagraphs; paraIndex++)
        {
            if (SimpleRNG.TestUniform(HeadingProbability))
            {
                var text = SimpleRNG.UniformPick(Helpers.Headings);
                // Any drawn value outside 1 to 6 reaches the default branch and emits no heading.
                switch (SimpleRNG.UniformInt(1, 6))
                {
                    default:
                        break;

                    case 1:
                        documentBuilder.StartParagraph(Heading1Paragraph);
                        documentBuilder.EmitTextRun(Heading1Text, text);
                        break;

                    case 2:
                        documentBuilder.StartParagraph(Heading2Paragraph);
                        documentBuilder.EmitTextRun(Heading2Text, text);
                        break;

                    case 3:
                        documentBuilder.StartParagraph(Heading3Paragraph);
                        documentBuilder.EmitTextRun(Heading3Text, text);
                        break;

                    case 4:
                        documentBuilder.StartParagraph(Heading4Paragraph);
                        documentBuilder.EmitTextRun(Heading4Text, text);
                        break;

                    case 5:
                        documentBuilder.StartParagraph(Heading5Paragraph);
                        documentBuilder.EmitTextRun(Heading5Text, text);
                        break;

                    case 6:
                        documentBuilder.StartParagraph(Heading6Paragraph);
                        documentBuilder.EmitTextRun(Heading6Text, text);
                        break;
                }
            }

            var paragraph = SimpleRNG.UniformPick(Helpers.Sentences);
            // A mean of zero or less disables images. Otherwise the exponential draw is rounded,
            // so with a mean of 0.5 most paragraphs get 0 or 1 image, and occasionally more.
            var imageCount = ImageMean <= 0 ? 0 : (int)SimpleRNG.GetExponential(ImageMean).Round();
            GenerateParagraph(documentBuilder, paragraph, imageCount);
        }
    }

    /// <summary>
    /// Whitespace-only text starts no paragraph at all, so any images planned for it are dropped.
    /// </summary>
    private void GenerateParagraph(DocumentBuilder documentBuilder, string text, int numberOfImages)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        documentBuilder.StartParagraph(BodyParagraph);

        if (numberOfImages == 0)
        {
            documentBuilder.EmitTextRun(BodyText, text);
            return;
        }

        // Positions are sorted so that the text between them can be emitted in order. Take a
        // length-10 text with positions {3,7}: it emits chars 0-2, an image, chars 3-6, an image,
        // then chars 7-9. Two equal positions give adjacent images with no text between them.
        var positions = 0.To(numberOfImages).Select(na => SimpleRNG.UniformInt(0, text.Length)).ToArray();
        Array.Sort(positions);
        var index = 0;
        for (var i = 0; i < positions.Length; i++)
        {
            var position = positions[i];
            if (index != position)
            {
                var chunk = text.Substring(index, position - index);
                if (!string.IsNullOrEmpty(chunk))
                {
                    documentBuilder.EmitTextRun(BodyText, chunk);
                }
            }

            index = position;
            var getImage = SimpleRNG.UniformPick(Images);
            ImageInformation imageInformation = null;
            // The stream is opened only to read the image size and type, and is then disposed. The
            // factory itself is passed to EmitImage, which can open a new stream.
            using (var image = getImage())
            {
                imageInformation = ImageInformation.FromStream(image);
            }

            // An image whose information cannot be read is skipped, but the text split at its
            // position is kept.
            if (imageInformation is not null)
            {
                documentBuilder.EmitImage(Twip.FromPixels(imageInformation.Width), Twip.FromPixels(imageInformation.Height),
                    imageInformation.ImageType, getImage);
            }
        }

        // Emits whatever text follows the last image position; a position at the end of the text
        // leaves nothing to emit.
        text = text.Substring(index);

        if (!string.IsNullOrEmpty(text))
        {
            documentBuilder.EmitTextRun(BodyText, text);
        }

    }

    #endregion GenerateDocument

    #endregion Generation
}
