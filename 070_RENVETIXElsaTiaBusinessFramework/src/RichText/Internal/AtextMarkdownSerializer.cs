/*
 * Serializes the framework's Document to Markdown and records, for every stretch of characters
 * copied from a text run, where it lands in the Markdown and where it came from in the run's
 * code-unit range. Paragraphs are joined by a blank line and prefixed with heading or block-quote
 * markers, and only text runs are written. Characters with Markdown meaning get a backslash first,
 * which ends the current segment, so escapes, prefixes and separators map to no source position in
 * the returned MarkdownOffsetMap.
 */
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

public static class AtextMarkdownSerializer
{
    public static (string Markdown, MarkdownOffsetMap Map) Serialize(Document document)
    {
        var output   = new StringBuilder();
        var segments = new List<MarkdownOffsetSegment>();

        // Appends one run's text and adds its segments. Example: "a*b" starting at code unit 10
        // into empty output gives segment (0, 10, 1) for "a", a backslash at 1, then segment (2,
        // 11, 2) for "*b".
        void EmitText(string text, int codeUnitStart, bool atBlockContentStart)
        {
            if (string.IsNullOrEmpty(text)) return;

            // After a heading prefix the output ends with a space, not a newline, so heading text
            // does not count as starting a line.
            bool atRunLineStart = atBlockContentStart || output.Length == 0 || output[output.Length - 1] == '\n';

            int segMarkdownStart = 0;
            int segCodeUnitStart = 0;
            int segLength        = 0;

            void FlushSegment()
            {
                if (segLength > 0)
                {
                    segments.Add(new MarkdownOffsetSegment(segMarkdownStart, segCodeUnitStart, segLength));
                    segLength = 0;
                }
            }

            for (int i = 0; i < text.Length; i++)
            {
                if (NeedsEscape(text, i, atRunLineStart))
                {
                    // The segment is closed before the backslash so the backslash never falls
                    // inside a mapped stretch.
                    FlushSegment();
                    output.Append('\\');
                }
                if (segLength == 0)
                {
                    segMarkdownStart = output.Length;
                    segCodeUnitStart = codeUnitStart + i;
                }
                output.Append(text[i]);
                segLength++;
            }
            FlushSegment();
        }

        bool firstParagraph = true;
        foreach (var paragraph in document.Paragraphs)
        {
            if (!firstParagraph) output.Append("\n\n");
            firstParagraph = false;

            output.Append(PrefixFor(paragraph.SemanticIntent));

            // Block-quote content right after "> " is treated as a line start, so its leading
            // markers are escaped.
            bool atBlockContentStart = paragraph.SemanticIntent == SemanticIntent.BlockQuote;

            foreach (var content in paragraph.Content)
            {
                if (content is ITextRun run)
                {
                    EmitText(run.Text, run.CodeUnitRange.Start, atBlockContentStart);
                    // Empty runs write nothing, so they leave the flag set for the next run.
                    if (!string.IsNullOrEmpty(run.Text))
                        atBlockContentStart = false;
                }
                // Other paragraph content is intentionally dropped.
            }
        }

        return (output.ToString(), new MarkdownOffsetMap(segments));
    }

    private static string PrefixFor(SemanticIntent intent)
    {
        // Relies on Heading1 to Heading6 having consecutive values; Heading3, for example, gives
        // level 3 and the prefix "### ".
        if ((int)intent >= (int)SemanticIntent.Heading1
            && (int)intent <= (int)SemanticIntent.Heading6)
        {
            int level = ((ushort)intent - (ushort)SemanticIntent.Heading1) + 1;
            return new string('#', level) + " ";
        }

        if (intent == SemanticIntent.BlockQuote) return "> ";

        return string.Empty;
    }

    /// <summary>
    /// Backslash, backtick, asterisk, underscore and brackets are always escaped; "#", "+", "-" and
    /// "&gt;" only at a line start. Example: in "12. x" at a line start, the '.' at index 2 scans
    /// back over the digits to index 0, a line start, so the output is "12\. x". The digit scan
    /// stays within this run's text.
    /// </summary>
    private static bool NeedsEscape(string text, int index, bool runBeganAtLineStart)
    {
        char c = text[index];

        switch (c)
        {
            case '\\':
            case '`':
            case '*':
            case '_':
            case '[':
            case ']':
                return true;
        }

        if (IsLineStart(text, index, runBeganAtLineStart))
        {
            switch (text[index])
            {
                case '#':
                case '+':
                case '-':
                case '>':
                return true;
            }
        }

        // Numbered list `1. ` / `1) ` at line start.
        if (text[index] == '.' || text[index] == ')')
        {
            int s = index;
            while (s > 0 && char.IsDigit(text[s - 1])) s--;
            if (s < index && IsLineStart(text, s, runBeganAtLineStart))
                return true;
        }

        return false;
    }

    /// <summary>
    /// At index 0 the preceding character is already in the output, not in the text, so the
    /// caller's flag decides.
    /// </summary>
    private static bool IsLineStart(string text, int index, bool runBeganAtLineStart)
        => index == 0 ? runBeganAtLineStart : text[index - 1] == '\n';
}
