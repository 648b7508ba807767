/*
 * Assembles a CompactPdfDocument along one of two paths. In the streamed path, BeginPage,
 * BeginLine, AddWord and EndLine/EndLastLine feed a PageBuilder and its current LineBuilder, and
 * EndPage turns the collected text and character rectangles into a page. The batch path, AddPage,
 * takes a whole page at once and can run the PdfOptimizationUtility pipeline on it. Both paths
 * require exactly one character rectangle per text character. BeginDocument must run first,
 * because pages are only added when Document is set.
 */
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf.Model;

public class DocumentBuilder
{
    public Type DocumentType { get; set; } = typeof(CompactPdfDocument);
    private PageBuilder? CurrentPageBuilder;
    /// <summary>
    /// Running total of character rectangles from pages closed by EndPage; it becomes the next
    /// page's absolute start index.
    /// </summary>
    private int NextAbsoluteStartIndex;

    /// <summary>
    /// Rect.Empty until BeginPage has been called.
    /// </summary>
    public Rect CurrentPageBounds => CurrentPageBuilder is null ? Rect.Empty : CurrentPageBuilder.Bounds;

    public bool GenerateTextBlock { get; set; }
    public PdfModelPage? CurrentPage { get; set; }

    public CompactPdfDocument? Document { get; set; }

    public void BeginDocument()
    {
        if (Document == null)
        {
            // Activator needs a parameterless constructor; the dynamic assignment below converts
            // the object at runtime, so DocumentType must be CompactPdfDocument or a type derived
            // from it.
            var instance = CreateInstanceOfType(DocumentType);

            if (instance == null)
            {
                Document = new CompactPdfDocument();
            }
            else
            {
                dynamic dynamicInstance = instance;
                Document = dynamicInstance;
            }
        }
    }

    public void EndDocument() { }

    public void BeginPage(int number, Rect bounds, PdfModelPage.RotationSegment rotation)
    {
        // Replaces any earlier page builder, so content from a page that was never ended is
        // dropped.
        CurrentPageBuilder = new PageBuilder(number, bounds, rotation);
    }

    public void EndPage()
    {
        if (CurrentPageBuilder == null)
        {
            return;
        }

        var text = CurrentPageBuilder.GetText();
        var rectangles = CurrentPageBuilder.GetCharacterRectangles();

        // Throws DocumentBuilderException before any page is created if the counts differ.
        CheckTextAgainstRectanglesAmount(text, rectangles);

        var page = new PdfModelPage(
            CurrentPageBuilder.PageNumber,
            CurrentPageBuilder.Bounds,
            CurrentPageBuilder.Rotation,
            text,
            rectangles,
            CurrentPageBuilder.GetImageRectangles(),
            NextAbsoluteStartIndex
        );
        // Example: if the first page closes with 120 rectangles, the next page starts at absolute
        // index 120.
        NextAbsoluteStartIndex += rectangles.Length;

        Document?.AddPage(page);
    }

    private void CheckTextAgainstRectanglesAmount(string? text, IReadOnlyCollection<Rect> rects)
    {
        // Null text is accepted only with zero rectangles; for example, "ab" with three rectangles
        // throws.
        if ((text == null && rects.Count != 0) || (text != null && text.Length != rects.Count))
        {
            throw new DocumentBuilderException("Text length does not match text rectangles length".NlsNeutral());
        }
    }

    public void BeginLine(int number, Rect bounds, bool endsWithHyphen)
    {
        // Starts a fresh LineBuilder with these bounds, discarding words of a line that was not
        // ended.
        CurrentPageBuilder?.BeginLine(bounds);
    }

    public void EndLine()
    {
        // Appends CR LF to the line before flushing it into the page; EndLastLine flushes without
        // the line break.
        CurrentPageBuilder?.EndLine();
    }

    public void EndLastLine()
    {
        CurrentPageBuilder?.EndLastLine();
    }

    public void AddWord(string text, Rect[] rectangles)
    {
        CurrentPageBuilder?.AddWord(text, rectangles);
    }

    public void AddImageRectangle(Rect rectangle)
    {
        CurrentPageBuilder?.AddImageRectangle(rectangle);
    }

    public void AddPage(int number, Rect bounds, PdfModelPage.RotationSegment rotation, string? text, Rect[] characterRectangles, Rect[] imageRectangles, int absoluteStartIndex)
    {
        // Unlike EndPage, this path does not use NextAbsoluteStartIndex, so the caller must supply
        // and advance absoluteStartIndex.
        CheckTextAgainstRectanglesAmount(text, characterRectangles);
        var pdfModelPage = new PdfModelPage(
            number,
            bounds,
            rotation,
            text,
            characterRectangles,
            imageRectangles,
            absoluteStartIndex
        );

        // The pipeline runs only while the document still flags optimization as necessary and the
        // caller has requested text blocks.
        if (Document != null && Document.TextOptimizationNecessary && GenerateTextBlock)
        {
            // The page text's paragraph count is taken before and after text-block generation, and
            // both counts go to IsTextOptimizationNecessary.
            var initialNumberParagraph = PdfOptimizationUtility.GetNumberOfParagraphs(pdfModelPage.Text);

            if (pdfModelPage.TextBlocksAreInitialized == false)
            {
                PdfOptimizationUtility.GenerateTextBlocks(pdfModelPage);
            }

            var currentNumberParagraph = PdfOptimizationUtility.GetNumberOfParagraphs(pdfModelPage.Text);

            var textOptimizationHelper = PdfOptimizationUtility.IsTextOptimizationNecessary(initialNumberParagraph, currentNumberParagraph, 10, 500, pdfModelPage.CharacterRectangles.Length);
            // The flag is only ever cleared here, so once one page returns false, later pages skip
            // this whole block; the current page is still resized and processed below.
            if (textOptimizationHelper == false)
            {
                Document.TextOptimizationNecessary = textOptimizationHelper;
            }
            PdfOptimizationUtility.ResizeCharacterRectangles(pdfModelPage);
            PdfOptimizationUtility.FindLigaturesAndChangeRectsAndText(pdfModelPage);

            (var optimizedText, var rectangleList) = PdfOptimizationUtility.ProcessText(pdfModelPage.Text, pdfModelPage.CharacterRectangles.ToList());
            (var finalText, var optimizedRectangleList) = PdfOptimizationUtility.ProcessTextBasedOnSpatialInformation(optimizedText, rectangleList);

            // The page is rebuilt from the processed text and rectangles, keeping its number,
            // bounds, rotation, image rectangles and start index.
            pdfModelPage = new PdfModelPage(
            number,
            bounds,
            rotation,
            finalText,
            optimizedRectangleList.ToArray(),
            imageRectangles,
            absoluteStartIndex
            );
        }

        // Holds the page actually added, optimized or not; callers read its rectangle count to
        // advance their absolute index.
        CurrentPage = pdfModelPage;
        Document?.AddPage(pdfModelPage);
    }

    private class PageBuilder
    {
        public PdfModelPage.RotationSegment Rotation { get; set; }
        public int PageNumber { get; set; }
        public Rect Bounds { get; }

        private readonly StringBuilder StringBuilder;
        private readonly List<Rect> CharacterRectangles;
        private readonly List<Rect> ImageRectangles;
        /// <summary>
        /// The constructor sets up a line using the page bounds, so words added before any
        /// BeginLine still have a line to go into.
        /// </summary>
        private LineBuilder CurrentLineBuilder;

        public PageBuilder(int number, Rect bounds, PdfModelPage.RotationSegment rotation)
        {
            PageNumber = number;
            StringBuilder = new StringBuilder();
            CurrentLineBuilder = new LineBuilder(bounds);
            CharacterRectangles = new List<Rect>();
            ImageRectangles = new List<Rect>();
            Bounds = bounds;
            Rotation = rotation;
        }

        public void BeginLine(Rect bounds)
        {
            CurrentLineBuilder = new LineBuilder(bounds);
        }

        public void EndLine()
        {
            CurrentLineBuilder.AddNewline();
            EndLastLine();
        }

        public void EndLastLine()
        {
            // Flushes the current line's text and rectangles into the page without resetting the
            // line, so flushing it again appends them a second time.
            var text = CurrentLineBuilder.GetText();
            var rectangles = CurrentLineBuilder.GetRectangles();

            if (text.Length != rectangles.Length)
            {
                throw new DocumentBuilderException("Text length does not match text rectangles length".NlsNeutral());
            }

            StringBuilder.Append(text);
            CharacterRectangles.AddRange(rectangles);
        }

        public void AddWord(string text, Rect[] rectangles)
        {
            CurrentLineBuilder.AddWord(text, rectangles);
        }

        public string GetText()
        {
            return StringBuilder.ToString();
        }

        public Rect[] GetCharacterRectangles()
        {
            return CharacterRectangles.ToArray();
        }

        public Rect[] GetImageRectangles()
        {
            return ImageRectangles.ToArray();
        }

        internal void AddImageRectangle(Rect rectangle)
        {
            ImageRectangles.Add(rectangle);
        }
    }

    private class LineBuilder
    {
        private readonly Rect Bounds;

        private readonly StringBuilder StringBuilder;

        internal readonly List<Rect> Rectangles;

        public LineBuilder(Rect bounds)
        {
            Bounds = bounds;
            StringBuilder = new StringBuilder();
            Rectangles = new List<Rect>();
        }

        public void AddWord(string text, Rect[] rectangles)
        {
            if (StringBuilder.Length > 0)
            {
                // Between words a space character and a synthetic rectangle are inserted; an empty
                // rectangle array here makes First throw.
                var previousRectangle = Rectangles.Last();
                var currentRectangle = rectangles.First();
                AddSpaceBetween(previousRectangle, currentRectangle);
            }

            AddText(text, rectangles);
        }

        public void AddText(string text, Rect[] rectangles)
        {
            Contract.RequiresNotNull(text);
            StringBuilder.Append(text);
            Rectangles.AddRange(rectangles);

            // The check runs after appending, so when it throws, the mismatched text and
            // rectangles are already in this line.
            if (text.Length != rectangles.Length)
            {
                throw new DocumentBuilderException("Text length does not match text rectangles length".NlsNeutral());
            }
        }

        public string GetText()
        {
            return StringBuilder.ToString();
        }

        public Rect[] GetRectangles()
        {
            return Rectangles.ToArray();
        }

        private void AddSpaceBetween(Rect first, Rect second)
        {
            var x = first.Right;
            var y = first.Top;
            // The gap rectangle starts at the previous character's right edge; Abs keeps the width
            // positive when characters overlap. Example: Right 50 and Left 56 give width 6, and
            // Left 48 gives width 2.
            var width = Math.Abs(second.Left - first.Right);
            var rect = new Rect(x, y, width, Bounds.Height);
            Rectangles.Add(rect);
            StringBuilder.Append(' ');
        }

        internal void AddNewline()
        {
            // An empty line gets no line break, so blank lines produce no CR LF in the page text.
            if (Rectangles.Count == 0)
            {
                return;
            }

            var lastRectangle = Rectangles.Last();
            // One zero-width rectangle at the last character's position for each of '\r' and '\n',
            // keeping one rectangle per character.
            var rect = new Rect(lastRectangle.X, lastRectangle.Y, 0, lastRectangle.Height);
            Rectangles.Add(rect);
            Rectangles.Add(rect);
            StringBuilder.Append('\r');
            StringBuilder.Append('\n');
        }
    }

    public class DocumentBuilderException : Exception
    {
        public DocumentBuilderException() { }
        public DocumentBuilderException(string message) : base(message) { }
        public DocumentBuilderException(string message, Exception inner) : base(message, inner) { }
    }

    public static object? CreateInstanceOfType(Type type)
    {
        // Requires a public parameterless constructor on the given type.
        return Activator.CreateInstance(type);
    }

    public static void SetInstanceProperty(object? container, object instance)
    {
        if (container is null)
        {
            return;
        }

        var containerType = container.GetType();
        var matchingProperty = containerType.GetProperty("Document");

        // The property's declared type must equal the instance's exact runtime type; a base-type
        // property is not set.
        if (matchingProperty != null && matchingProperty.PropertyType == instance.GetType())
        {
            matchingProperty.SetValue(container, instance);
        }
    }
}
