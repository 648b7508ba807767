/*
 * Extension method that walks a WPF flow document forward from a TextPointer until it finds the
 * first text run containing a given word. It returns a pointer at the start of that word.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public static class RichTextExtension
    {
        // Correct position

        public static TextPointer CorrectPosition(this TextPointer position, string word, bool caseSensitive )
        {
            TextPointer result = null;
            while (position != null)
            {
                // Only text runs are searched, and element boundaries are skipped. A word split
                // across two runs, for example by formatting, is therefore not found.
                if (position.GetPointerContext(LogicalDirection.Forward)
                        == TextPointerContext.Text)
                {
                    // Matching is ordinal, with or without case. For example, with the run "Hello
                    // World", the word "world" and caseSensitive false, the index is 6.
                    var index = position.GetTextInRun(LogicalDirection.Forward).IndexOf(word, caseSensitive ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase);
                    if (index >= 0)
                    {
                        // The offset is counted from the start of this run, so in that example the
                        // result points 6 symbols in, at the "W".
                        result = position.GetPositionAtOffset(index);
                        break;
                    }
                }
                position = position.GetNextContextPosition(LogicalDirection.Forward);
            }

            // Null when the walk runs past the end of the content without a match, or when the
            // starting position is null.
            return result;
        }
    }
}
