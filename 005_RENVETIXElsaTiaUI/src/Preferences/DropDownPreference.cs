using System.Collections;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    /// <summary>
    /// A preference chosen from a list of options. The value is the chosen option.
    /// </summary>
    public class DropDownPreference : StandardPreferenceWithValue<object>
    {
        public static readonly DependencyProperty OptionsProperty =
            DependencyProperty.Register(nameof(Options), typeof(IEnumerable), typeof(DropDownPreference), new PropertyMetadata(null));

        /// <summary>
        /// The options to choose from, usually <see cref="Option{TValue}"/> items.
        /// </summary>
        public IEnumerable Options
        {
            get => (IEnumerable)GetValue(OptionsProperty);
            set => SetValue(OptionsProperty, value);
        }

        /// <summary>
        /// One option of a drop-down preference: the value it stands for and the text shown for it.
        /// </summary>
        public class Option<TValue>
        {
            public Option(TValue value, UiString caption)
            {
                Value = value;
                Caption = caption;
            }

            /// <summary>
            /// The value the option stands for.
            /// </summary>
            public TValue Value { get; }

            /// <summary>
            /// The text shown for the option.
            /// </summary>
            public UiString Caption { get; }

            /// <inheritdoc />
            public override string ToString() => (string)Caption;
        }
    }
}
