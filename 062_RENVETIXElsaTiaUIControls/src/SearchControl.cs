using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
	/// Search box of the lists: a text box that raises <see cref="Search"/> whenever its text
	/// changes and when Enter is pressed, so that the list it serves filters by <see cref="TextBox.Text"/>.
	/// </summary>
	public class SearchControl : TextBox
	{
		public static readonly RoutedEvent SearchEvent =
			EventManager.RegisterRoutedEvent("Search", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchControl));

		private static readonly DependencyPropertyKey HasTextPropertyKey =
			DependencyProperty.RegisterReadOnly("HasText", typeof(bool), typeof(SearchControl), new PropertyMetadata(false));

		public static readonly DependencyProperty HasTextProperty = HasTextPropertyKey.DependencyProperty;

		/// <summary>
		/// Raised when the search text changes or Enter is pressed.
		/// </summary>
		public event RoutedEventHandler Search
		{
			add => AddHandler(SearchEvent, value);
			remove => RemoveHandler(SearchEvent, value);
		}

		/// <summary>
		/// True while the box holds text.
		/// </summary>
		public bool HasText
		{
			get => (bool)GetValue(HasTextProperty);
			private set => SetValue(HasTextPropertyKey, value);
		}

		/// <summary>
		/// Focuses the box and selects its whole text.
		/// </summary>
		public void SelectContent()
		{
			Focus();
			SelectAll();
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);

			HasText = !string.IsNullOrEmpty(Text);
			RaiseSearch();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (e.Key == Key.Enter)
				RaiseSearch();
		}

		private void RaiseSearch()
		{
			RaiseEvent(new RoutedEventArgs(SearchEvent, this));
		}
	}
}
