/*
 * Captures a rich text box's caret or selection, and its vertical scroll offset, so they can be
 * reapplied later to the same or another document. Each position is stored as a symbol offset from
 * the document start plus the pointer's original logical direction. CreateFor stores a single
 * caret position when the selection is empty and both ends otherwise, then stamps the medium id
 * and scroll offset. RestoreOn asks the matching subclass to rebuild the caret or selection. It
 * scrolls to the stored offset only if that succeeds, and to the top otherwise. Exceptions are
 * swallowed: capture yields null and restore yields false.
 */
using System;

using System.Windows.Documents;



using RENVETIX.ElsaTia.UI.Controls.TextEditor;



using NLog;


namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
    /// <summary>
    /// Preserves the state of the <see cref="TextEditor"/>'s <see cref="RichTextBox"/> 
    /// (e.g. caret/selection position, scroll position)
    /// and restores it to either text medium.
    /// </summary>
    abstract class TextEditorControlPositionInfo
    {
        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Offsets are both measured from and resolved to positions normalized in this direction,
        /// so capture and restore stay consistent only while both sides use this same value.
        /// </summary>
        protected static LogicalDirection NormalizeDirection { get; } = LogicalDirection.Forward;

        /// <summary>
        /// Restores vertical offset and caret/selection position.
        /// </summary>
        /// <param name="richTextBox">The instance receiving the info.</param>
        internal void RestoreOn(TextEditorRichTextBox richTextBox, Guid mediumId)
        {
            if (richTextBox == null)
            {
                Log.Debug("TextEditorControlPositionInfo.RestoreOn: RichTextBox is null.");
                return;
            }

            // A mismatched medium id is only logged, and the stored offsets are applied to
            // whatever document is now loaded.
            if(this.MediumId != mediumId) Log.Debug("TextEditorControlPositionInfo.RestoreOn: Medium ID does not match - try to restore anyway");

            bool selectionRestored = RestoreSelection(richTextBox);

            if (selectionRestored == false)
            {
                Log.Debug("TextEditorControlPositionInfo.RestoreOn: Could not restore selection, scrolling to top.");
                // When no caret or selection could be placed, the stored vertical offset is
                // discarded rather than applied.
                richTextBox.ScrollToVerticalOffset(0); // fallback: scroll to top
                return;
            }
            
            // Scrolling comes after the caret or selection has been set, so the stored offset is
            // the last scroll change made here.
            richTextBox.ScrollToVerticalOffset(VerticalOffset);
        }

        /// <summary>
        /// Stores vertical offset and caret/selection position.
        /// </summary>
        /// <param name="richTextBox">The instance holding the actual info.</param>
        public static TextEditorControlPositionInfo? CreateFor(TextEditorRichTextBox richTextBox, Guid mediumId) 
        {
            // Stays null when any step throws, for example when the null-forgiving dereference in
            // ForTextPosition meets a null pointer, so callers must handle a null result.
            TextEditorControlPositionInfo? positionInfo = null;

            try
            {
                LogTextPosition(richTextBox.Selection.Start, "sel start");
                LogTextPosition(richTextBox.Selection.End, "sel end");

                if (richTextBox.Selection.IsEmpty) positionInfo = TextEditorControlCaretPositionInfo.For(richTextBox);
                else positionInfo = TextEditorControlSelectionPositionInfo.For(richTextBox);

                if (positionInfo != null)
                {
                    // These are assigned after construction because the subclass constructors take
                    // only the position data.
                    positionInfo.MediumId = mediumId;
                    positionInfo.VerticalOffset = richTextBox.VerticalOffset;
                }
            }
            catch { }
            return positionInfo;
        }

        protected static void LogTextPosition(TextPointer? textPointer, string roleDescription)
        {
            if (textPointer == null)
            {
                // The lambda overload defers building the message, so the offset computation below
                // runs only when debug logging is enabled.
                Log.Debug(() => $"Pointerinfo: {roleDescription} - null");
                return;
            }

            Log.Debug(() => $"Pointerinfo: {roleDescription} - document offset: {textPointer.DocumentStart.GetOffsetToPosition(textPointer)} - direction {textPointer.LogicalDirection}");
        }

        /// <summary>
        /// Restores the stored caret/selection position.
        /// </summary>
        /// <param name="richTextBox">The instance receiving the info.</param>
        /// <returns><c>true</c> if the position could be restored, otherwise <c>false</c>.</returns>
        protected abstract bool RestoreSelection(TextEditorRichTextBox richTextBox);

        public double VerticalOffset { get; set; }

        public Guid MediumId { get; set; } = Guid.Empty;

        /// <summary>
        /// Preserves location/offset information of a <see cref="TextPointer"/>.
        /// </summary>
        protected class PositionInfo
        {
            /// <summary>
            /// Private so instances come only from ForTextPosition, which always supplies a
            /// normalized offset.
            /// </summary>
            private PositionInfo(int offset, LogicalDirection originalDirection)
            {
                Offset = offset;
                OriginalDirection = originalDirection;
            }

            public int Offset { get; }
            /// <summary>
            /// Forward normalization loses which side of a boundary the pointer leaned to, so the
            /// original direction is kept to reorient the restored pointer.
            /// </summary>
            public LogicalDirection OriginalDirection { get; private set; }

            /// <summary>
            /// Preserves location/offset information of the control's caret <see cref="TextPointer"/>.
            /// </summary>
            /// <param name="richTextBox">The instance with the controls caret.</param>
            public static PositionInfo ForCaret(TextEditorRichTextBox richTextBox)
            {
                return ForTextPosition(richTextBox.CaretPosition, richTextBox, "caret");
            }

            /// <summary>
            /// Preserves location/offset information of the current selection.
            /// </summary>
            /// <param name="richTextBox">The instance with the current selection.</param>
            internal static (PositionInfo? Start, PositionInfo? End) GetSelectionInfos(TextEditorRichTextBox richTextBox)
            {
                TextSelection selection = richTextBox.Selection;
                PositionInfo? start = ForTextPosition(selection.Start, richTextBox, "start");
                // End is null for an empty selection; the selection subclass is created only for
                // non-empty selections, so on that path both ends are captured.
                PositionInfo? end = selection.IsEmpty ? null : ForTextPosition(selection.End, richTextBox, "end");

                return (start, end);
            }

            /// <summary>
            /// Preserves location/offset information of a specific <see cref="TextPointer"/>.
            /// </summary>
            /// <param name="textPointer">The TextPointer containing the information.</param>
            /// <param name="richTextBox">The instance with the caret in use.</param>
            public static PositionInfo? ForTextPosition(TextPointer? textPointer, TextEditorRichTextBox richTextBox, string roleDescription)
            {
                TextPointer documentStart = richTextBox.Document.ContentStart;

                LogTextPosition(textPointer, roleDescription);

                // Snaps the pointer to the nearest insertion position going forward, so a pointer
                // sitting between element tags maps to a caret-able spot; a null pointer throws
                // here.
                TextPointer normalizedPointer = textPointer!.GetInsertionPosition(NormalizeDirection);

                LogTextPosition(normalizedPointer, $"normalized {roleDescription}");

                // Counts symbols, not characters: element starts and ends count too. For a
                // paragraph holding a run "abc", the position after "b" is offset 4: paragraph
                // start, run start, a, b.
                int offset = documentStart.GetOffsetToPosition(normalizedPointer);

                LogicalDirection originalDirection = textPointer.LogicalDirection;

                Log.Debug(() => $"PositionInfo for {roleDescription} - offset: {offset}, original direction: {originalDirection}.");

                return new PositionInfo(offset, originalDirection);
            }


            public TextPointer? GetRestoredTextPointer(TextEditorRichTextBox richTextBox, string roleDescription)
            {
                TextPointer? documentStart = richTextBox.Document.ContentStart;

                if (documentStart == null)
                {
                    Log.Debug("PositionInfo.GetRestoredTextPointer: Document start is null.");
                    return null;
                }

                // Returns null when the offset lies beyond the current document, for example when
                // restoring into shorter text; the null flows through to a failed restore.
                TextPointer? normalizedPointer = documentStart.GetPositionAtOffset(Offset, NormalizeDirection);

                LogTextPosition(normalizedPointer, $"restored normalized {roleDescription} pointer");

                // A zero offset keeps the same location but gives the pointer the stored logical
                // direction.
                TextPointer? originalPointer = normalizedPointer?.GetPositionAtOffset(0, OriginalDirection);

                LogTextPosition(originalPointer, $"restored {roleDescription} pointer with original direction");

                // Snapping in the original direction can land on a different insertion position
                // than the forward-normalized one at element boundaries, which reproduces the side
                // the caret was on.
                TextPointer? displayedPointer = originalPointer?.GetInsertionPosition(OriginalDirection);

                LogTextPosition(displayedPointer, $"final restored insertion {roleDescription} pointer");

                return displayedPointer;
            }
        }

        private class TextEditorControlCaretPositionInfo : TextEditorControlPositionInfo
        {
            private TextEditorControlCaretPositionInfo(PositionInfo caretInfo)
            {
                CaretInfo = caretInfo;
            }

            public PositionInfo? CaretInfo { get; }

            public static TextEditorControlCaretPositionInfo For(TextEditorRichTextBox richTextBox)
            {
                return new TextEditorControlCaretPositionInfo(PositionInfo.ForCaret(richTextBox));
            }

            protected override bool RestoreSelection(TextEditorRichTextBox richTextBox)
            {
                try
                {
                    TextPointer? position = CaretInfo?.GetRestoredTextPointer(richTextBox, "caret");
                    // A null pointer means the stored offset could not be mapped, so the restore
                    // reports failure.
                    if (position == null) return false;

                    richTextBox.CaretPosition = position;
                }
                catch
                {
                    // Any exception while resolving or assigning the caret is reported as a failed
                    // restore.
                    return false;
                }

                return true;
            }
        }

        private class TextEditorControlSelectionPositionInfo : TextEditorControlPositionInfo
        {
            private TextEditorControlSelectionPositionInfo(PositionInfo? startInfo, PositionInfo? endInfo)
            {
                StartInfo = startInfo;
                EndInfo = endInfo;
            }

            public PositionInfo? StartInfo { get; }
            public PositionInfo? EndInfo { get; }

            public static TextEditorControlSelectionPositionInfo For(TextEditorRichTextBox richTextBox)
            {
                (PositionInfo? startInfo, PositionInfo? endInfo) = PositionInfo.GetSelectionInfos(richTextBox);
                return new TextEditorControlSelectionPositionInfo(startInfo, endInfo);
            }

            protected override bool RestoreSelection(TextEditorRichTextBox richTextBox)
            {
                try
                {
                    // A null StartInfo or EndInfo would throw here; the catch below turns that
                    // into a false result.
                    TextPointer? newStart = StartInfo!.GetRestoredTextPointer(richTextBox, "start");
                    TextPointer? newEnd = EndInfo!.GetRestoredTextPointer(richTextBox, "end");

                    if (newStart == null || newEnd == null)
                    {
                        // When only one end could be resolved, it becomes the caret, but the
                        // method still returns false, so RestoreOn scrolls to the top.
                        TextPointer? fallback = newStart ?? newEnd;
                        if (fallback != null) richTextBox.CaretPosition = fallback;
                        Log.Debug("RestoreSelection failed");
                        return false;
                    }

                    // Normalize order if needed
                    if (newStart.CompareTo(newEnd) > 0)
                    {
                        // Each end is snapped in its own original direction, so the resolved start
                        // can land after the resolved end.
                        TextPointer swap = newStart;
                        newStart = newEnd;
                        newEnd = swap;
                    }

                    // Pointers come from this box's own document and are now in ascending order
                    // before they are applied.
                    richTextBox.Selection.Select(newStart, newEnd);

                    LogTextPosition(richTextBox.Selection.Start, "restored selection start");
                    LogTextPosition(richTextBox.Selection.End, "restored selection end");
                }
                catch { return false; }

                return true;
            }
        }
    }
}
