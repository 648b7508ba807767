/*
 * Each change callback first detaches its handler and reattaches it only when the new value is
 * true, so a true value never subscribes twice and false unhooks. CommitsOnChoice acts only on
 * combo boxes, while CommitsOnEnter acts on any control. Both routes end in Commit, which makes
 * the control's Text binding write its current value to the source at once rather than waiting for
 * the binding's own trigger.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // Attached properties that push an operand editor's text binding to its source: CommitsOnChoice when a combo box's
    // drop-down closes, CommitsOnEnter when Enter is pressed.
    public static class PredicateOperandBox
    {
        public static readonly DependencyProperty CommitsOnChoiceProperty = DependencyProperty.RegisterAttached("CommitsOnChoice", typeof(bool), typeof(PredicateOperandBox), new PropertyMetadata(false, OnCommitsOnChoiceChanged));

        public static readonly DependencyProperty CommitsOnEnterProperty = DependencyProperty.RegisterAttached("CommitsOnEnter", typeof(bool), typeof(PredicateOperandBox), new PropertyMetadata(false, OnCommitsOnEnterChanged));

        public static bool GetCommitsOnChoice(ComboBox box)
        {
            return (bool)box.GetValue(CommitsOnChoiceProperty);
        }

        public static void SetCommitsOnChoice(ComboBox box, bool value)
        {
            box.SetValue(CommitsOnChoiceProperty, value);
        }

        /// <summary>
        /// Typed as Control so text boxes and combo boxes alike can opt in. On Enter, a combo box
        /// commits its own Text binding.
        /// </summary>
        public static bool GetCommitsOnEnter(Control box)
        {
            return (bool)box.GetValue(CommitsOnEnterProperty);
        }

        public static void SetCommitsOnEnter(Control box, bool value)
        {
            box.SetValue(CommitsOnEnterProperty, value);
        }

        /// <summary>
        /// On anything other than a ComboBox the value is stored, but no handler is attached.
        /// </summary>
        private static void OnCommitsOnChoiceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ComboBox box)
            {
                return;
            }

            box.DropDownClosed -= OnDropDownClosed;
            if (Equals(e.NewValue, true))
            {
                box.DropDownClosed += OnDropDownClosed;
            }
        }

        private static void OnCommitsOnEnterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not Control box)
            {
                return;
            }

            box.PreviewKeyDown -= OnPreviewKeyDown;
            if (Equals(e.NewValue, true))
            {
                box.PreviewKeyDown += OnPreviewKeyDown;
            }
        }

        private static void OnDropDownClosed(object sender, EventArgs e)
        {
            Commit(sender as Control);
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so the commit happens before the control handles Enter. The
        /// event is not marked handled, so the control still receives the key.
        /// </summary>
        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Commit(sender as Control);
            }
        }

        /// <summary>
        /// A missing sender, or a Text property without a binding, does nothing.
        /// </summary>
        private static void Commit(Control box)
        {
            if (box is null)
            {
                return;
            }

            // A combo box commits its Text binding; any other control its TextBox Text binding.
            var property = box is ComboBox ? ComboBox.TextProperty : TextBox.TextProperty;
            BindingExpression expression = box.GetBindingExpression(property);
            expression?.UpdateSource();
        }
    }
}
