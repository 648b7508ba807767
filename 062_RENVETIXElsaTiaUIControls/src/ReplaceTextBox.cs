/*
 * Text box with a clear icon. The template's IconBorder part clears the text when a left press is
 * followed by a release on it, and HasText tracks whether there is any text to clear.
 * IsMouseLeftButtonDown is raised by any preview left press in the box and dropped when the icon
 * is released or left, so a press that slides off the icon does not clear anything. Each press
 * also focuses the box if needed and selects all the text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using Brushes = System.Drawing.Brushes;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class ReplaceTextBox : TextBox
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no IconBorder part, no handlers are attached and the text can
            // only be cleared by editing it.
            if (GetTemplateChild(StringExtensions.NlsNeutral("IconBorder")) is Border iconBorder)
            {
                iconBorder.MouseLeftButtonUp += IconBorder_MouseLeftButtonUp;
                iconBorder.MouseLeave += IconBorder_MouseLeave;
            }
        }

        #region Props

        public static readonly DependencyProperty HintTextProperty =
            DependencyProperty.Register("HintText", typeof(UiString), typeof(ReplaceTextBox), new PropertyMetadata(UiString.Null));
        public UiString HintText
        {
            get => (UiString)GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        public static readonly DependencyProperty HintTextColorProperty =
            DependencyProperty.Register("HintTextColor", typeof(System.Drawing.Brush), typeof(ReplaceTextBox), new PropertyMetadata(Brushes.Gray));
        public System.Drawing.Brush HintTextColor
        {
            get => (System.Drawing.Brush)GetValue(HintTextColorProperty);
            set => SetValue(HintTextColorProperty, value);
        }

        public static readonly DependencyProperty HasTextProperty =
            DependencyProperty.Register("HasText", typeof(bool), typeof(ReplaceTextBox), new PropertyMetadata(false));
        public bool HasText
        {
            get => (bool)GetValue(HasTextProperty);
            private set => SetValue(HasTextProperty, value);
        }

        public static readonly DependencyProperty IsMouseLeftButtonDownProperty =
            DependencyProperty.Register("IsMouseLeftButtonDown", typeof(bool), typeof(ReplaceTextBox), new PropertyMetadata(false));
        public bool IsMouseLeftButtonDown
        {
            get => (bool)GetValue(IsMouseLeftButtonDownProperty);
            private set => SetValue(IsMouseLeftButtonDownProperty, value);
        }

        public static readonly DependencyProperty ResetTextCommandProperty =
            DependencyProperty.Register("ResetTextCommand", typeof(GenericCommand), typeof(ReplaceTextBox), new PropertyMetadata(null));

        public GenericCommand ResetTextCommand
        {
            get => (GenericCommand)GetValue(ResetTextCommandProperty);
            set => SetValue(ResetTextCommandProperty, value);
        }

        #endregion

        #region Events

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            // Kept in step with Text on every change so templates can bind to it. ResetText sets
            // it back to false through this same path.
            HasText = !string.IsNullOrEmpty(Text);
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            IsMouseLeftButtonDown = true;

            // When focus is not yet inside the box, the first press is marked handled, so that
            // click only focuses the box and selects its text.
            if (!IsKeyboardFocusWithin)
            {
                Focus();
                e.Handled = true;
            }

            // Runs on every press, whether or not the box was already focused.
            SelectAll();
        }

        /// <summary>
        /// Clears only if the press flag is still set. Releasing over the icon always resets the
        /// flag, whether or not there was text.
        /// </summary>
        private void IconBorder_MouseLeftButtonUp(object obj, MouseButtonEventArgs e)
        {
            if (!IsMouseLeftButtonDown)
                return;

            if (HasText)
            {
                ResetText();
            }
            
            IsMouseLeftButtonDown = false;
        }

        /// <summary>
        /// Moving off the icon cancels a pending press, so a later release over the icon does not
        /// clear.
        /// </summary>
        private void IconBorder_MouseLeave(object obj, MouseEventArgs e)
        {
            IsMouseLeftButtonDown = false;
        }

        #endregion

        #region Methods

        private void ResetText()
        {
            Text = string.Empty;
        }
        
        #endregion
    }
}
