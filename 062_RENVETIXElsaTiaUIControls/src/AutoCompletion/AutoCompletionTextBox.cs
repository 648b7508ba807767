using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.UI.Controls.AutoCompletion
{
    /// <summary>
    /// A text box that offers the suggestions of its <see cref="Provider"/> for the typed text in a
    /// drop-down list (the template part "PART_Selector"); the suggestions are fetched by a
    /// <see cref="SuggestionsAdapter"/> off the UI thread.
    /// </summary>
    public class AutoCompletionTextBox : TextBox
    {
        public static readonly DependencyProperty ProviderProperty =
            DependencyProperty.Register(nameof(Provider), typeof(ISuggestionProvider), typeof(AutoCompletionTextBox), new PropertyMetadata(null));

        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(AutoCompletionTextBox), new PropertyMetadata(false));

        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(AutoCompletionTextBox), new PropertyMetadata(false));

        private SuggestionsAdapter Adapter;

        public ISuggestionProvider Provider
        {
            get => (ISuggestionProvider)GetValue(ProviderProperty);
            set => SetValue(ProviderProperty, value);
        }

        public bool IsDropDownOpen
        {
            get => (bool)GetValue(IsDropDownOpenProperty);
            set => SetValue(IsDropDownOpenProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        /// <summary>
        /// The list of suggestions; null while the template has none.
        /// </summary>
        public Selector ItemsSelector { get; private set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ItemsSelector = GetTemplateChild("PART_Selector") as Selector;
        }

        /// <summary>
        /// Asks for the suggestions of the new text and opens the drop-down, which the adapter
        /// closes again when none come back.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (Provider == null || ItemsSelector == null)
            {
                return;
            }
            Adapter ??= new SuggestionsAdapter(this);
            IsDropDownOpen = true;
            Adapter.GetSuggestions(Text);
        }
    }
}
