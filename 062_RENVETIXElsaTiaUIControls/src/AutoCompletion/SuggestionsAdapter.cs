/*
 * Fetches suggestions for an auto-completion text box off the UI thread and shows them in its
 * dropdown. Each request records the latest filter, sets the box's loading flag and starts a new
 * thread that asks the box's provider, turning an exception into an empty list. The result is
 * posted back through the dispatcher, and only results for the most recent filter are shown, so
 * slower, older requests are dropped.
 */
using System;
using System.Threading;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Collections;

namespace RENVETIX.ElsaTia.UI.Controls.AutoCompletion
{
    public class SuggestionsAdapter
    {
        private AutoCompletionTextBox TextBox;
        private string Filter;


        public SuggestionsAdapter(AutoCompletionTextBox textbox)
        {
            this.TextBox = textbox;
            this.GetSuggestions(string.Empty);
        }


        public void GetSuggestions(string searchText)
        {
            // Kept so DisplaySuggestions can discard results of requests that a newer call has
            // replaced.
            this.Filter = searchText;
            this.TextBox.IsLoading = true;

            var wt = new Thread(GetSuggestionsAsync);
            // The provider is read here on the UI thread and handed to the worker with the text; a
            // null provider makes the worker return without posting anything.
            wt.Start(new object[] { searchText, this.TextBox.Provider });
        }
        private void GetSuggestionsAsync(object param)
        {
            var arr = param as object[];
            if (arr == null) return;

            var searchText = Convert.ToString(arr[0]);
            var suggestionProvider = arr[1] as ISuggestionProvider;
            if (suggestionProvider == null) return;
            IEnumerable<string> list;
            try
            {
                list = suggestionProvider.GetSuggestions(searchText);
            }
            catch (Exception)
            {
                list = new string[0];
            }
            TextBox.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<IEnumerable<string>, string>(DisplaySuggestions), list, searchText);
        }


        private void DisplaySuggestions(IEnumerable<string> suggestions, string filter)
        {
            if (this.Filter != filter) return;

            // Items are replaced only while the dropdown is open, and it then closes itself if the
            // new list is empty.
            if (this.TextBox.IsDropDownOpen)
            {
                TextBox.IsLoading = false;
                this.TextBox.ItemsSelector.ItemsSource = suggestions;
                this.TextBox.IsDropDownOpen = TextBox.ItemsSelector.HasItems;
            }
        }
    }
}
