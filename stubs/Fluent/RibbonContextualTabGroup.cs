// Stand-in for Fluent.RibbonContextualTabGroup (Fluent ribbon library): the coloured caption over
// the tabs that belong to one context (a tab joins it through RibbonTabItem.Group), here a plain
// WPF control with a header.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// A contextual group of ribbon tabs, shown with its header while it is visible.
	/// </summary>
	public class RibbonContextualTabGroup : Control
	{
		/// <summary>Identifies <see cref="Header"/>.</summary>
		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register(nameof(Header), typeof(string), typeof(RibbonContextualTabGroup), new FrameworkPropertyMetadata(null));

		/// <summary>The caption of the group.</summary>
		public string Header
		{
			get { return (string)GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}
	}
}
