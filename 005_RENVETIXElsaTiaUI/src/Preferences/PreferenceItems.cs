/*
 * Dependency-object preference items. StandardPreference adds a UiString heading and help text.
 * StandardPreferenceWithValue adds a typed Value and a read-only flag, and raises ValueChanged
 * from the property system's change callback. TextBoxPreference fixes the value type to String and
 * adds flags for multi-line text and wrapping.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Media = System.Windows.Media;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    public abstract class StandardPreference : PreferenceItem
    {
        /// <summary>
        /// Both text properties default to UiString.Null, not to an empty string.
        /// </summary>
        public static readonly DependencyProperty HeadingProperty =
            DependencyProperty.Register(nameof(Heading), typeof(UiString), typeof(StandardPreference),
                new PropertyMetadata(UiString.Null));

        public UiString Heading
        {
            get => (UiString)GetValue(HeadingProperty);
            set => SetValue(HeadingProperty, value);
        }

        public static readonly DependencyProperty HelpTextProperty =
            DependencyProperty.Register(nameof(HelpText), typeof(UiString), typeof(StandardPreference),
                new PropertyMetadata(UiString.Null));

        public UiString HelpText
        {
            get => (UiString)GetValue(HelpTextProperty);
            set => SetValue(HelpTextProperty, value);
        }

        protected StandardPreference()
        {
        }
    }

    public abstract class StandardPreferenceWithValue<TValue> : StandardPreference
    {
        /// <summary>
        /// This field lives in a generic class, so each closed TValue registers its own IsReadOnly
        /// and Value properties, with that closed type as owner.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(Boolean), typeof(StandardPreferenceWithValue<TValue>),
                new PropertyMetadata(false));

        public Boolean IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        /// <summary>
        /// The default is default(TValue): null for String, 0 for Int32.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(TValue), typeof(StandardPreferenceWithValue<TValue>),
                new PropertyMetadata(default(TValue), OnValueChanged));

        public TValue Value
        {
            get => (TValue)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>
        /// The property system calls this only when the effective value changes, so setting an
        /// equal value raises no event.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((StandardPreferenceWithValue<TValue>)d).OnValueChanged((TValue)e.OldValue, (TValue)e.NewValue);
        }

        /// <summary>
        /// Overrides must call the base method, or ValueChanged stops being raised.
        /// </summary>
        protected virtual void OnValueChanged(TValue oldValue, TValue newValue)
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(oldValue, newValue));
        }

        public event EventHandler<ValueChangedEventArgs>? ValueChanged;

        /// <summary>
        /// Because this class is nested in the generic class, OldValue and NewValue keep the
        /// concrete TValue type.
        /// </summary>
        public class ValueChangedEventArgs : EventArgs
        {
            public TValue OldValue { get; }
            public TValue NewValue { get; }

            public ValueChangedEventArgs(TValue oldValue, TValue newValue)
            {
                OldValue = oldValue;
                NewValue = newValue;
            }
        }

        protected StandardPreferenceWithValue()
        {
        }
    }


    public class TextBoxPreference : StandardPreferenceWithValue<String>
    {
        /// <summary>
        /// MultiLine and WrapText are independent flags, and both are false by default.
        /// </summary>
        public static readonly DependencyProperty MultiLineProperty =
            DependencyProperty.Register(nameof(MultiLine), typeof(Boolean), typeof(TextBoxPreference),
                new PropertyMetadata(false));

        public Boolean MultiLine
        {
            get => (Boolean)GetValue(MultiLineProperty);
            set => SetValue(MultiLineProperty, value);
        }

        public static readonly DependencyProperty WrapTextProperty =
            DependencyProperty.Register(nameof(WrapText), typeof(Boolean), typeof(TextBoxPreference),
                new PropertyMetadata(false));

        public Boolean WrapText
        {
            get => (Boolean)GetValue(WrapTextProperty);
            set => SetValue(WrapTextProperty, value);
        }
    } // ~class
}
