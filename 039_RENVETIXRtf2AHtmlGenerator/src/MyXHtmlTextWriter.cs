/*
 * Streams XHTML markup to a StreamWriter, tracking open elements so it can choose between
 * self-closing and paired tags and can place line breaks and indentation. A begin tag is written
 * without its closing '>' and held as pending. The next content write or nested begin tag
 * completes it and pushes it on the open-tag stack, while an end tag that arrives first turns it
 * into '/>'. Attributes must be queued with AddAttribute before the RenderBeginTag they belong to.
 * Per-tag break rules decide where newlines go, and indentation is one Indent per open element,
 * written before the first write after a line break.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;


namespace RENVETIX.Rtf2AHtmlGenerator
{
    public class MyXHtmlTextWriter
    {
        /// <summary>
        /// Holds an element name and its line-break rules. All three rules default to true, so a
        /// block element such as div gets its own lines. p and li keep their content inline but
        /// still break after the end tag, and br, span, img and a never break.
        /// </summary>
        private class TagEntry
        {
            public readonly string Name;
            public readonly bool BreakAfterStart = true;
            public readonly bool BreakBeforeEnd = true;
            public readonly bool BreakAfterEnd = true;

            public TagEntry(string name)
            {
                Name = name;
                switch (name)
                {
                    case "p":
                    case "li":
                        BreakAfterStart = false;
                        BreakBeforeEnd = false;
                        break;

                    case "br":
                    case "span":
                    case "img":
                    case "a":
                        BreakAfterStart = false;
                        BreakBeforeEnd = false;
                        BreakAfterEnd = false;
                        break;
                }
            }
        }



        private readonly StreamWriter MainStream;
        private readonly string Indent;
        private readonly bool UseLineBreaks;

        /// <summary>
        /// Begin tag whose '&gt;' has not been written yet, so attributes could still follow; null
        /// when no start tag is pending.
        /// </summary>
        private TagEntry PendingTag;
        /// <summary>
        /// Tag closed by the latest RenderEndTag, reset by RenderBeginTag; used to avoid a second
        /// newline before an enclosing end tag.
        /// </summary>
        private TagEntry LastClosedTag;
        
        private List<TagEntry> OpenTags = new List<TagEntry>();
        private List<KeyValuePair<string, string>> PendingAttributes = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// When true, the next write first emits the indentation for the current depth; each line
        /// break sets it again.
        /// </summary>
        private bool AddIndentOnNextWrite = true;


        public MyXHtmlTextWriter(StreamWriter mainStream, string indent, bool useLineBreaks)
        {
            MainStream = mainStream;
            Indent = indent;
            UseLineBreaks = useLineBreaks;
        }

        internal void Close()
        {
        }

        internal void AddAttribute(string key, string val)
        {
            PendingAttributes.Add(new KeyValuePair<string, string>(key, val));
        }

        internal void RenderBeginTag(string tagId)
        {
            var newEntry = new TagEntry(tagId);
            // Completes any still-pending parent tag with '>' so the new element becomes its child
            // and is indented one level deeper.
            OnAddingContent(newEntry);

            MainWrite('<');
            MainWrite(newEntry.Name);

            foreach (var attribute in PendingAttributes)
            {
                WriteAttribute(attribute);
            }
            // A fresh list, so the queued attributes apply to this tag only.
            PendingAttributes = new List<KeyValuePair<string, string>>();

            PendingTag = newEntry;
            LastClosedTag = null;
        }

        private void MainWrite(string text)
        {
            OnWrite();
            MainStream.Write(text);
        }

        private void MainWrite(char ch)
        {
            OnWrite();
            MainStream.Write(ch);
        }

        private void MainWriteLine()
        {
            OnWrite();
            if (UseLineBreaks) MainStream.WriteLine();
            AddIndentOnNextWrite = true;
        }

        private void MainWriteLine(string textLine)
        {
            OnWrite();
            if (UseLineBreaks) MainStream.WriteLine(textLine);
            else MainStream.Write(textLine);
            AddIndentOnNextWrite = true;
        }

        /// <summary>
        /// Writes Indent once per open element; for example, with html and body open and an Indent
        /// of two spaces, this writes four spaces. A null Indent turns indentation off.
        /// </summary>
        private void WriteIndent()
        {
            if (Indent == null) return;

            for (int t = 0; t < OpenTags.Count; t++)
            {
                MainStream.Write(Indent);
            }
        }

        /// <summary>
        /// Writes a newline whether or not UseLineBreaks is set, and indents at once instead of
        /// through AddIndentOnNextWrite.
        /// </summary>
        public void WriteLineBreakWithIndent()
        {
            MainStream.WriteLine();
            WriteIndent();
        }

        private void OnWrite()
        {
            if (!AddIndentOnNextWrite) return;
            WriteIndent();
            AddIndentOnNextWrite = false;
        }

        private void WriteAttribute(KeyValuePair<string, string> attributeEntry)
        {
            // The value is written verbatim, without passing through EncodedText.
            MainWrite(' ');
            MainWrite(attributeEntry.Key);
            MainWrite("=\"");
            MainWrite(attributeEntry.Value);
            MainWrite('"');
        }

        internal void RenderEndTag()
        {
            TagEntry closedTag;
            // No content followed the begin tag, so it is closed in place as an empty element, for
            // example '<br/>'.
            if (PendingTag != null)
            {
                MainWrite("/>");
                closedTag = PendingTag;
                PendingTag = null;
            }
            else
            {
                // Needs a matching open tag; with none, Last throws InvalidOperationException.
                // Popping before writing puts the end tag at the same depth as its start tag.
                closedTag = OpenTags.Last();
                OpenTags = OpenTags.GetRange(0, OpenTags.Count - 1);

                // Breaks before the end tag unless the child closed just before already ended with
                // a newline.
                CheckBreakAtEnd(LastClosedTag, closedTag);

                MainWrite("</");
                MainWrite(closedTag.Name);
                MainWrite('>');
            }

            LastClosedTag = closedTag;
            CheckBreakAtEnd(closedTag);
        }

        private void CheckBreakAtEnd(TagEntry prevClosedTag, TagEntry currentlyClosedTag)
        {
            // Example: closing div right after closing p skips the newline because p breaks after
            // its end, while closing div right after span writes a newline before '</div>'.
            if ((prevClosedTag == null || prevClosedTag.BreakAfterEnd != true)
                && currentlyClosedTag.BreakBeforeEnd)
                MainWriteLine();
        }
        private void CheckBreakAtEnd(TagEntry tagEntry)
        {
            // Cleared first so text after an inline end tag is not indented; MainWriteLine sets it
            // again when a break follows.
            AddIndentOnNextWrite = false;
            if (!tagEntry.BreakAfterEnd) return;

            MainWriteLine();
        }

        internal void Write(string text)
        {
            // Flushes any pending begin tag first so the text lands inside that element.
            OnAddingContent();
            MainWrite(text);
        }

        internal void Write(char ch)
        {
            OnAddingContent();
            MainWrite(ch);
        }

        internal void WriteLine(string textLine)
        {
            OnAddingContent();
            MainWriteLine(textLine);
        }

        internal void WriteLine()
        {
            OnAddingContent();
            MainWriteLine();
        }

        /// <summary>
        /// Escapes &lt;, &gt; and &amp; and the double quote as entities, and drops line-feed,
        /// carriage-return, form-feed and vertical-tab characters along with the other listed code
        /// points. Every other char is copied. An empty string yields an empty string, and null
        /// throws NullReferenceException in the foreach.
        /// </summary>
        public static string EncodedText(string textContent)
        {
            var encoded = new StringBuilder();
            foreach (var ch in textContent)
            {
                switch (ch)
                {
                    case '<':
                        encoded.Append("&lt;");
                        break;
                    case '>':
                        encoded.Append("&gt;");
                        break;
                    case '&':
                        encoded.Append("&amp;");
                        break;
                    case '"':
                        encoded.Append("&quot;");
                        break;

                    case '\n':
                    case '\r':
                    case '\f':
                    case '\v':
                        break;

                    case (char)7:
                    case (char)31:
                    case (char)65529:
                    case (char)65531:
                        break;
                    default:
                        encoded.Append(ch);
                        break;
                }
            }
            return encoded.ToString();
        }

        internal void WriteBreak()
        {
            // With nothing written in between, the pair yields '<br/>', and because br never
            // breaks, no newline follows.
            RenderBeginTag("br");
            RenderEndTag();
        }

        /// <summary>
        /// Turns a pending begin tag into an open element: writes '&gt;', pushes the tag and breaks
        /// if the tag breaks after its start. Does nothing when no tag is pending.
        /// </summary>
        private void OnAddingContent()
        {
            var tag = PendingTag;
            if (tag == null) return;

            MainWrite('>');
            OpenTags.Add(tag);
            PendingTag = null;

            CheckBreakAtStart(tag);
        }

        private void CheckBreakAtStart(TagEntry currentlyOpenedTag)
        {
            if (currentlyOpenedTag.BreakAfterStart)
                MainWriteLine();
        }

        private void OnAddingContent(TagEntry newEntry)
        {
            OnAddingContent();
        }
    }
}
