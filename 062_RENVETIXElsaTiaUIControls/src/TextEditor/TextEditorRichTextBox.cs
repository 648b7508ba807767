/*
 * Rich text box that keeps an IsDirty flag derived from whether any undo is available, raising
 * IsDirtyChanged when the flag changes and after every text change.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
    internal class TextEditorRichTextBox : RichTextBox
    {
        public static double DefaultFontSize = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontSize.Default.Pixels;

        public bool IsDirty
        {
            get => (bool)GetValue(IsDirtyProperty);
            set => SetValue(IsDirtyProperty, value);
        }

        public static readonly DependencyProperty IsDirtyProperty = DependencyProperty.Register(
            nameof(IsDirty),
            typeof(bool),
            typeof(TextEditorRichTextBox),
            new PropertyMetadata(false, OnIsDirtyChanged));

        private static void OnIsDirtyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textEditorRichTextBox = (TextEditorRichTextBox)d;
            textEditorRichTextBox.IsDirtyChanged?.Invoke(textEditorRichTextBox, EventArgs.Empty);
        }

        public event EventHandler? IsDirtyChanged;

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            // Once dirty, only clear-type or non-undo changes recompute the flag, so undoing edits
            // back to the start leaves it dirty.
            if ((e.UndoAction == UndoAction.Clear || e.UndoAction == UndoAction.None) && IsDirty)
            {
                IsDirty = CanUndo;
            }
            else if (!IsDirty)
            {
                IsDirty = CanUndo;
            }
            // Raised on every text change, in addition to the raise from OnIsDirtyChanged when the
            // value changes, so a handler can run twice for one edit.
            IsDirtyChanged?.Invoke(this, EventArgs.Empty);
            base.OnTextChanged(e);
        }

        public void ClearUndoState()
        {
            // Turning undo off clears the undo stack, so CanUndo becomes false; IsDirty itself is
            // not reset here.
            IsUndoEnabled = false;
            IsUndoEnabled = true;
        }
    }
}
