/*
 * Writes a memo of AI chat exchanges: for each Message it emits a question paragraph and an answer
 * paragraph, each with a bold label. Citation markers of the form [§§n] in the answer become
 * numbered hyperlinks into the message's Links. Text between markers goes through ProcessTextRun,
 * which turns Markdown-style headers and asterisk emphasis into styled runs. Title and creation
 * date come from the EntityMemoSource flow, with the title wording depending on
 * NumberOfScopeItems.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Core.I18N;

namespace RENVETIX.ElsaTia.Common.Text.MemoGeneration
{
    /// <summary>
    /// AddContent expects Answer to be non-null, and Links to be non-null whenever Answer contains
    /// a marker.
    /// </summary>
    public class Message
    {
        public string? Question { get; set; }
        public string? Answer { get; set; }
        public string[]? Links { get; set; }
    }

    public class ConventionalAiChatMemoSource : EntityMemoSource
    {
        /// <summary>
        /// Read by CreateTitlePattern. It is still 0 while the base constructor builds MemoTitle,
        /// because callers can set it only after construction, so only the title written by
        /// AddTitle during Emit sees the assigned value.
        /// </summary>
        public int NumberOfScopeItems { get; set; } = 0;

        private readonly IEnumerable<Message> _messages;

        private readonly CharacterStyle BoldStyle = new(FontFamily.Default, FontSize.Default, FontStyle.Bold);
        private readonly CharacterStyle NormalStyle = new(FontFamily.Default, FontSize.Default, FontStyle.Normal);
        private readonly CharacterStyle ItalicStyle = new(FontFamily.Default, FontSize.Default, FontStyle.Italic);
        private readonly CharacterStyle BoldItalicStyle = new(FontFamily.Default, FontSize.Default, FontStyle.BoldItalic);
        public ConventionalAiChatMemoSource(ScopeEntityClassification classification, IEnumerable<Message> messages, IEnumerable<string> titleFragments, int titleCount = 3, int memoContentTitleCount = 8, bool addTitle = true, bool addCreationDate = true)
            : base(classification,titleFragments,titleCount,memoContentTitleCount, addTitle, addCreationDate)
        {
            _messages = messages;
        }

        protected override void AddContent(DocumentBuilder builder)
        {
            foreach (var message in _messages)
            {
                builder.StartParagraph(ParagraphStyle.Default);
                builder.EmitTextRun(BoldStyle, "Chat Question: ".NlsNeutral());
                builder.EmitTextRun(NormalStyle, message.Question);
                builder.StartParagraph(ParagraphStyle.Default);
                builder.EmitTextRun(BoldStyle, "AI: ".NlsNeutral());

                // The answer is emitted piecewise between markers, with previousMatchIndex
                // pointing at the first character not yet written.
                string pattern = @"\[§§\d+\]";
                var matches = Regex.Matches(message.Answer, pattern);
                var previousMatchIndex = 0;
                var previousTextRunIndex = 0;
                foreach (Match match in matches)
                {
                    // Length of the plain text from the end of the previous marker to the start of
                    // this one; it is zero for adjacent markers, so nothing is written between
                    // them.
                    previousTextRunIndex = match.Index - previousMatchIndex;
                    string textRun;
                    if (previousTextRunIndex > 0)
                    {
                        textRun = message.Answer.Substring(previousMatchIndex, previousTextRunIndex);
                        ProcessTextRun(builder, textRun);
                    }
                    
                    previousMatchIndex = match.Index + match.Length;

                    var source = match.Value;
                    // Strips the three-character prefix and the closing bracket: "[§§12]" has
                    // length 6, so Substring(3, 2) yields "12"; a digit string too long for int
                    // makes int.Parse throw.
                    var numberValue = source.Substring(3,source.Length-1-3);
                    var number = int.Parse(numberValue);
                    // Numbers are 1-based indexes into Links, so [§§1] links to Links[0]; a number
                    // of 0 or above Links.Length writes nothing, and the marker disappears from
                    // the output.
                    if (number >= 1 && number <= message.Links.Length)
                    {
                        builder.StartHyperlink(message.Links[number-1]);
                        builder.EmitTextRun(BoldStyle, $"[{number}]");
                        builder.EndHyperlink();
                    }
                }

                // Text after the last marker, or the whole answer when it contains no markers.
                if (previousMatchIndex < message.Answer.Length)
                {
                    string lastTextRun = message.Answer.Substring(previousMatchIndex);
                    ProcessTextRun(builder, lastTextRun);
                }
            }
        }

        /// <summary>
        /// Splits one answer segment into plain runs and styled runs, emitted left to right, using
        /// the matches of the combined pattern.
        /// </summary>
        private void ProcessTextRun(DocumentBuilder builder, string text)
        {
            // Define patterns for headers and emphasis
            string headerPattern = @"(?:^|\s)(#{1,6})\s+(.*)";      // Matches "#", "##", "###" etc.
            string boldItalicPattern = @"\*\*\*(.*?)\*\*\*";        // Matches ***text***
            string boldPattern = @"\*\*(.*?)\*\*";                  // Matches **text**
            string italicPattern = @"\*(.*?)\*";                    // Matches *text*

            // Combine patterns into one
            string combinedPattern = $"{headerPattern}|{boldItalicPattern}|{boldPattern}|{italicPattern}";

            // Groups are numbered across the alternation: 1 and 2 hold the header marks and text,
            // 3 bold-italic, 4 bold and 5 italic. Because *** is tried before ** and *, "***x***"
            // becomes one bold-italic run rather than bold around "*x".
            int lastIndex = 0;
            // Without Multiline, ^ matches only at the start of the text, so a header after a line
            // break is matched through the \s alternative, and its match begins at the newline.
            var matches = Regex.Matches(text, combinedPattern);

            foreach (Match match in matches)
            {
                // Add plain text before the matched pattern
                if (match.Index > lastIndex)
                {
                    var index = match.Index;
                    // When the match starts with a newline, the plain run is extended by
                    // one character so the text before the match keeps its line break.
                    if (text.Length > index && text[index] == '\n')
                    {
                        index++;
                    }
                    var plainText = text.Substring(lastIndex, index-lastIndex);
                    builder.EmitTextRun(NormalStyle, plainText);
                }

                // Match headers
                if (match.Groups[1].Success && match.Groups[2].Success)
                {
                    int headerLevel = match.Groups[1].Value.Length;    // Number of # symbols
                    // Header text runs to the end of its line, since . does not match a newline,
                    // and is written in normal style without the # marks. For "a\n## Title\nb" the
                    // match starts at index 1, "a\n" is written plain, then "Title", then "\nb" as
                    // remaining text.
                    var headerText = match.Groups[2].Value;
                    builder.EmitTextRun(NormalStyle, headerText);
                }
                // Match bold-italic
                else if (match.Groups[3].Success)
                {
                    builder.EmitTextRun(BoldItalicStyle, match.Groups[3].Value);
                }
                // Match bold
                else if (match.Groups[4].Success)
                {
                    builder.EmitTextRun(BoldStyle, match.Groups[4].Value);
                }
                // Match italics
                else if (match.Groups[5].Success)
                {
                    builder.EmitTextRun(ItalicStyle, match.Groups[5].Value);
                }

                // Everything inside the match, including asterisks, # marks and a leading space,
                // is skipped; only the captured inner text was written.
                lastIndex = match.Index + match.Length;
            }

            // Add any remaining plain text
            if (lastIndex < text.Length)
            {
                var plainText = text.Substring(lastIndex);
                builder.EmitTextRun(NormalStyle, plainText);
            }
        }


        /// <summary>
        /// Ignores truncate and single. For documents it uses a fixed English pattern with only
        /// {0}. CreateTitle fills {0} with the joined fragment when there is one fragment, but with
        /// the fragment count when there are several, giving for example "Conversational AI Memo
        /// for 4". Other classifications use the generic item pattern.
        /// </summary>
        protected override string CreateTitlePattern(bool truncate, bool single)
        {
            var pattern = UiStrings.Global__Context_Memo_for_item〳Colon〵_〳0〵;
            if (this.Classification == ScopeEntityClassification.Document)
            {
                if(NumberOfScopeItems == 1)
                    pattern = "Conversational AI Memo for document: {0}";
                else
                    pattern = "Conversational AI Memo for {0}";
            }
            
            return pattern;
        }
    }
}
