/*
 * Extends underline toggling for a caret inside a word. When underline is off and nothing is
 * selected, only the word at the caret is underlined. The word is found by scanning the caret's
 * paragraph text outward over letters, digits, hyphens and apostrophes. In every other case the
 * standard toggle runs.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomToggleFontUnderlineCommand : ToggleFontUnderlineCommand, ICustomRichEditCommand
    {
        public CustomToggleFontUnderlineCommand(IRichEditControl control) : base(control)
        {
        }

        public override void ForceExecute(ICommandUIState state)
        {
            var isHandled = false;
            // The custom path is tried only while the toggle is unchecked, so it only ever adds
            // underline.
            if (!state.Checked)
            {
                // There is no current selection. Try to 'select' a word.
                var document = Control?.Document;
                if (document != null && document.Selection.Length == 0)
                {
                    document.BeginUpdate();
                    try
                    {
                        var wordAtCaret = GetWordRangeAtCaret(document);
                        // A caret at either edge of the word, or outside any word, falls back to
                        // the base toggle. For example, a caret in 'hel|lo' underlines 'hello',
                        // but a caret at 'hello|' does not.
                        if (wordAtCaret != null && !wordAtCaret.Start.Equals(document.CaretPosition) && !wordAtCaret.End.Equals(document.CaretPosition))
                        {
                            var subdoc = document.BeginUpdateCharacters(wordAtCaret);
                            subdoc.Underline = UnderlineType.Single;
                            document.EndUpdateCharacters(subdoc);
                            // Marking the word as handled skips the base command, which would
                            // otherwise act on the empty selection.
                            isHandled = true;
                        }
                    }
                    finally
                    {
                        document.EndUpdate();
                    }
                }
            }

            if (!isHandled)
                base.ForceExecute(state);
        }

        /// <summary>
        /// Returns the run of word characters around the caret within its paragraph, which may be
        /// zero length. Returns null when no paragraph is found for the caret.
        /// </summary>
        public DocumentRange GetWordRangeAtCaret(Document document)
        {
            var caret = document.CaretPosition;
            var caretPosition = caret.ToInt();

            var currentParagraph = document.Paragraphs.Get(caret);
            if (currentParagraph != null)
            {
                var paragraphRange = currentParagraph.Range;
                var paragraphText = document.GetText(paragraphRange);
                var startOffset = paragraphRange.Start.ToInt();
                // Offsets are taken relative to the paragraph start so they can index
                // paragraphText. For example, a paragraph starting at 100 with the caret at 104
                // gives offset 4.
                var caretInParagraphOffset = caretPosition - startOffset;

                var wordStartOffset = caretInParagraphOffset;
                // Moves left while the preceding character belongs to the word, stopping at the
                // paragraph start.
                while (wordStartOffset > 0 && IsWordCharacter(paragraphText[wordStartOffset - 1]))
                    wordStartOffset--;

                var wordEndOffset = caretInParagraphOffset;
                // Moves right from the caret, stopping at the end of the text.
                while (wordEndOffset < paragraphText.Length && IsWordCharacter(paragraphText[wordEndOffset]))
                    wordEndOffset++;

                var wordStart = document.CreatePosition(startOffset + wordStartOffset);
                var wordEnd = document.CreatePosition(startOffset + wordEndOffset);

                // The length is end minus start. For example, offsets 2 and 7 in a paragraph
                // starting at 100 give a range at 102 of length 5.
                return document.CreateRange(wordStart.ToInt(), wordEnd.ToInt() - wordStart.ToInt());
            }

            return null;
        }

        /// <summary>
        /// Hyphens and apostrophes count, so forms such as 'well-known' or 'don't' are taken as one
        /// word.
        /// </summary>
        private bool IsWordCharacter(char c)
        {
            return char.IsLetterOrDigit(c) || c == '-' || c == '\'';
        }
    }
}
