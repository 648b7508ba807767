/*
 * Renders a quoted text location into a WPF TextBlock or RichTextBox as a sequence of Runs, with
 * highlighted spans and optional surrounding context. Both targets are reached through a small
 * destination adapter, so the building code only appends Runs and reads content pointers.
 * BuildLocationContext first collects, sorts and merges the highlights inside the location, then
 * writes leading context, alternating plain and highlighted Runs, and trailing context.
 * BuildCooccurringLocationContext instead splits a location against a second one into before,
 * overlapping and outside parts. Both record the Runs and pointers they create in public
 * properties, which are not cleared between calls.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Text {
    public class TextResultBuilder {
        /// <summary>
        /// Every Run produced by this builder is appended here, in document order.
        /// </summary>
        private readonly DestinationBase Destination;

        /// <summary>
        /// Highlights that are within the <code>location</code> range. Sorted ascending
        /// </summary>
        private List<Common.Range> Highlights;

        public TextResultBuilder(TextBlock destination, ICommonTextAdaptor source, SolidColorBrush highlight, bool showEnvironment = false, SolidColorBrush locationBackground = null)
            : this(new TextBlockDestination(destination), source, highlight, showEnvironment, locationBackground) {
        }

        public TextResultBuilder(RichTextBox destination, ICommonTextAdaptor source, SolidColorBrush highlight, bool showEnvironment = false, SolidColorBrush locationBackground = null)
            : this(new RichTextBoxDestination(destination), source, highlight, showEnvironment, locationBackground) {
        }

        /// <summary>
        /// Only destination and source are checked; a null brush simply leaves a Run without a
        /// background.
        /// </summary>
        private TextResultBuilder(DestinationBase destination, ICommonTextAdaptor source, SolidColorBrush highlight, bool showEnvironment, SolidColorBrush locationBackground) {
            Contract.RequiresNotNull(destination, "destination");
            Contract.RequiresNotNull(source, "source");

            Source = source;
            Destination = destination;
            HighlightBrush = highlight;
            QuotationBackgroundBrush = locationBackground;
            IsEnvironmentEnabled = showEnvironment;
        }

        public SolidColorBrush HighlightBrush { get; set; }
        public SolidColorBrush QuotationBackgroundBrush { get; set; }

        public bool IsEnvironmentEnabled { get; set; }
        public ICommonTextAdaptor Source { get; }
        /// <summary>
        /// Pointers bracketing the quote inside the destination, set only by BuildLocationContext.
        /// </summary>
        public TextPointer LocationStart { get; private set; }
        public TextPointer LocationEnd { get; private set; }
        /// <summary>
        /// CoocRun and IsOuterOverlap are set only by BuildCooccurringLocationContext.
        /// </summary>
        public Run CoocRun { get; private set; }
        public Run StartRun { get; private set; }
        public Run EndRun { get; private set; }
        public bool IsOuterOverlap { get; private set; }

        public void BuildLocationContext(LocationContext context) {
            Contract.RequiresNotNull(context, "context");

            Common.Range textRange, currentHighlightRange, startEnv, endEnv;
            Run run;

            // A location that cannot be resolved replaces the whole preview with a message.
            // Highlights are initialised inside the same guard.
            try {
                // Highlights are initialised before the location range, so both depend on the same
                // resolution of the location.
                InitializeHighlights(context);
                textRange = Source.ToRange(context.Location);
            }
            catch (InvalidRunIdException) {
                string text = UiStrings.Global__Preview_is_unavailable;
                Destination.AddRun(new Run(text));
                return;
            }

            // Holds the part of the quote not yet written; its Start moves forward after every
            // Run, and ends are treated as inclusive.
            currentHighlightRange = Common.Range.StartLength(textRange.Start, textRange.Length);
            // Up to 50 characters of context are taken on each side, cut at the nearest line or
            // paragraph break.
            startEnv = IsEnvironmentEnabled ? GetStartEnvironment(Source, textRange, 50) : Common.Range.Empty;
            endEnv = IsEnvironmentEnabled ? GetEndEnvironment(Source, textRange, 50) : Common.Range.Empty;

            //add context start
            if (startEnv != Common.Range.Empty) {
                var startText = $"{Convert.ToChar(8230)}{(Source.GetText(startEnv))}";
                run = new Run(startText);
                Destination.AddRun(run);
                LocationStart = Destination.ContentEnd;
            }
            else {
                LocationStart = Destination.ContentStart;
            }

            //add quote
            foreach (var highlight in Highlights) {
                // A highlight that starts at or before the unwritten position is written with no
                // plain gap before it. Highlights are sorted, so this only happens at the quote's
                // start or when highlights overlap; only the part not yet written is added.
                if (highlight.Start <= currentHighlightRange.Start) {
                    if (highlight.End >= currentHighlightRange.Start) {
                        AddRun(Common.Range.StartEnd(currentHighlightRange.Start, highlight.End), HighlightBrush);
                        currentHighlightRange = Common.Range.StartEnd(highlight.End + 1, currentHighlightRange.End);
                    }
                    continue;
                }
                var text = Common.Range.StartEnd(currentHighlightRange.Start, highlight.Start - 1);
                var r = AddRun(text, QuotationBackgroundBrush);
                // StartRun and EndRun only come from plain gaps, so with no highlights StartRun
                // stays null and EndRun is the whole quote.
                if (StartRun == null)
                    StartRun = r;
                EndRun = r;

                AddRun(highlight, HighlightBrush);
                currentHighlightRange = Common.Range.StartEnd(highlight.End + 1, currentHighlightRange.End);
            }

            if (currentHighlightRange.Start <= textRange.End) {
                EndRun = AddRun(currentHighlightRange, QuotationBackgroundBrush);
            }

            // ContentEnd is null when the destination has no inline yet, so the start pointer is
            // used instead.
            LocationEnd = Destination.ContentEnd ?? Destination.ContentStart;

            //add context end
            if (endEnv != Common.Range.Empty) {
                var endText = $"{Source.GetText(endEnv)}{Convert.ToChar(8230)}";
                AddRun(endText);
            }
        }

        public static Common.Range GetStartEnvironment(ICommonTextAdaptor source, Common.Range fullRange, int back) {
            // Returns no context when there are not more than 4 characters beyond the window
            // before the quote.
            if (fullRange.Start - back <= 4) {
                return Common.Range.Empty;
            }
            var location = Common.Range.StartEnd(fullRange.Start - back, fullRange.Start - 1);
            var text = source.GetText(location);
            var total = text.Length;
            var c = text.Last();
            var i = text.Length - 1;
            var found = false;
            // Scans backwards from the character next to the quote, so the break closest to the
            // quote wins; index 0 of the window is never tested.
            do {
                c = text[i];
                found = CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.ParagraphSeparator;
                if (!found) {
                    found = c == '\n';
                    if (!found && i < 1) {
                        found = c == '\n' && text[i - 1] == '\r';
                    }
                }
                i--;
            }
            while (i > 0 && !found);

            //0-based index-1-based width
            i = i + 1;
            location = Common.Range.StartEnd(fullRange.Start - (back - i), fullRange.Start - 1);
            location.Limit(0, source.Length - 1);

            return location.Length < 4 ? Common.Range.Empty : location;
        }

        public static Common.Range GetEndEnvironment(ICommonTextAdaptor source, Common.Range fullRange, int next) {
            // No context is returned when the window would reach or pass the end of the source.
            if (fullRange.End + next >= source.Length) {
                return Common.Range.Empty;
            }
            var location = Common.Range.StartEnd(fullRange.End + 1, fullRange.End + next);
            var text = source.GetText(location);
            var i = 0;
            var found = false;
            var c = text[0];
            // Scans forward for a paragraph separator, "\n" or the "\r" of "\r\n"; i ends one past
            // the stopping character.
            do {
                c = text[i];
                found = CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.ParagraphSeparator;
                if (!found) {
                    found = c == '\n';
                    if (!found && i + 1 < text.Length) {
                        found = c == '\r' && text[i + 1] == '\n';
                    }
                }
                i++;
            }
            while (i < text.Length && !found);
            i = i - 1;
            // The length excludes the break: quote ending at 99 with "\n" at window offset 12
            // gives 100..111. With no break the length is next - 1.
            location = Common.Range.StartLength(fullRange.End + 1, i);
            location.Limit(0, source.Length - 1);

            return location.Length <= 4 ? Common.Range.Empty : location;
        }

        private void InitializeHighlights(LocationContext context) {
            // Highlights that do not map to a library location, lie outside the quoted location or
            // resolve to an empty range are dropped.
            var higs = context.Highlights.Select(each => each.ToLibraryLocation()).ExceptNulls();
            var location = context.Location.ToLibraryLocation();
            var within = higs.Where(each => each.Within(location));
            Highlights = within.Select(loc => Source.ToRange(loc)).Where(r => r != Common.Range.Empty).ToList();
            // Sorting first is required because MergeHighlights only joins neighbours in list
            // order.
            Highlights.Sort();
            Highlights = MergeHighlights(Highlights);
        }

        public void BuildCooccurringLocationContext(LocationContext context, LocationContext cooccurringContext) {
            Contract.RequiresNotNull(context, "context");
            Contract.RequiresNotNull(cooccurringContext, "cooccurringContext");

            var textRange = Source.ToRange(context.Location);
            var currentHighlightRange = Source.ToRange(cooccurringContext.Location);

            // Assumes the co-occurring location starts at or after the quote; the text between
            // their starts is written plain.
            Common.Range beforeRange = Common.Range.StartEnd(textRange.Start, currentHighlightRange.Start - 1);
            Common.Range outerOverlap = Common.Range.Empty;
            Common.Range outerIgnored = Common.Range.Empty;

            StartRun = AddRun(beforeRange, QuotationBackgroundBrush);

            // Trace with quote 10..30 and co-occurrence 20..40: 10..19 plain, 20..30 highlighted,
            // 31..40 plain and IsOuterOverlap set. A co-occurrence of 20..25 instead gives 20..25
            // highlighted and 26..30 plain.
            if (textRange.End > currentHighlightRange.End) {
                outerOverlap = Common.Range.StartEnd(currentHighlightRange.Start, currentHighlightRange.End);
                outerIgnored = Common.Range.StartEnd(currentHighlightRange.End + 1, textRange.End);
            }
            else {
                outerOverlap = Common.Range.StartEnd(currentHighlightRange.Start, textRange.End);
                outerIgnored = Common.Range.StartEnd(textRange.End + 1, currentHighlightRange.End);
                IsOuterOverlap = true;
            }

            CoocRun = AddRun(outerOverlap, HighlightBrush);
            EndRun = AddRun(outerIgnored, QuotationBackgroundBrush);
        }

        private Run AddRun(Common.Range textRange, SolidColorBrush background = null) {
            return AddRun(Source.GetText(textRange), background);
        }

        private Run AddRun(string text, SolidColorBrush background = null) {
            var run = new Run(text) { Background = background };
            Destination.AddRun(run);
            return run;
        }

        /// <summary>
        /// Joins runs of ranges whose End equals the next Start, e.g. 1..5, 5..9, 9..12 become
        /// 1..12. Ranges that merely overlap or are separated by a gap stay separate.
        /// </summary>
        private List<Common.Range> MergeHighlights(List<Common.Range> hits) {
            var merge = new List<Common.Range>();
            for (var i = 0; i < hits.Count; i++) {
                var current = hits[i];
                var previous = current;
                // j keeps the first candidate index while i is advanced past merged items; j == i
                // + 1 afterwards means nothing was joined.
                var j = i + 1;
                for (var k = j; k < hits.Count; k++) {
                    if (previous.End != hits[k].Start) {
                        break;
                    }
                    previous = hits[k];
                    i = k; //skip ok
                }
                if (j == i + 1) {
                    merge.Add(current);
                }
                else {
                    merge.Add(Common.Range.StartEnd(current.Start, previous.End));
                }
            }
            return merge;
        }

        /// <summary>
        /// Lets the builder append Runs and read start and end pointers without knowing which WPF
        /// control receives them.
        /// </summary>
        private abstract class DestinationBase {
            public abstract TextPointer ContentStart { get; }
            public abstract TextPointer ContentEnd { get; }
            public abstract void AddRun(Run run);
        }

        private class TextBlockDestination : DestinationBase {
            private readonly TextBlock TextBlock;

            public TextBlockDestination(TextBlock destination) {
                Contract.RequiresNotNull(destination, "destination");

                TextBlock = destination;
            }

            public override TextPointer ContentStart { get { return TextBlock.ContentStart; } }
            /// <summary>
            /// Returns the end of the last inline, or null when the block has none.
            /// </summary>
            public override TextPointer ContentEnd { get { return TextBlock?.Inlines?.LastInline?.ContentEnd; } }

            public override void AddRun(Run run) {
                TextBlock.Inlines.Add(run);
            }
        }

        private class RichTextBoxDestination : DestinationBase {
            private readonly RichTextBox TextBox;

            public RichTextBoxDestination(RichTextBox destination) {
                Contract.RequiresNotNull(destination, "destination");

                TextBox = destination;
            }

            public override TextPointer ContentStart { get { return TextBox.Document.ContentStart; } }
            /// <summary>
            /// Only the first block is considered, and only if it is a Paragraph.
            /// </summary>
            public override TextPointer ContentEnd { get { return (TextBox.Document.Blocks.FirstOrDefault() as Paragraph)?.Inlines.LastInline?.ContentEnd; } }

            public override void AddRun(Run run) {
                var para = TextBox.Document.Blocks.FirstOrDefault() as Paragraph;
                if (para == null) {
                    para = new Paragraph();
                    TextBox.Document.Blocks.Add(para);
                }
                // Padding and margins are zeroed on every append so the Runs sit flush against the
                // box edges.
                TextBox.Document.PagePadding = new Thickness();
                para.Margin = new Thickness();
                para.Padding = new Thickness();
                para.Inlines.Add(run);
            }
        }
    }
}
