// Stand-in for Fluent.MenuItem (Fluent ribbon library): a menu item of ribbon drop-downs, here a
// plain WPF menu item with the library's radio group name.
using System.Windows;

namespace Fluent
{
	/// <summary>
	/// A menu item in a ribbon drop-down or split button.
	/// </summary>
	public class MenuItem : System.Windows.Controls.MenuItem
	{
		/// <summary>Identifies <see cref="GroupName"/>.</summary>
		public static readonly DependencyProperty GroupNameProperty =
			DependencyProperty.Register(nameof(GroupName), typeof(string), typeof(MenuItem), new PropertyMetadata(null));

		/// <summary>
		/// The name of the group of checkable items of which only one is checked at a time.
		/// </summary>
		public string GroupName
		{
			get { return (string)GetValue(GroupNameProperty); }
			set { SetValue(GroupNameProperty, value); }
		}
	}
}
