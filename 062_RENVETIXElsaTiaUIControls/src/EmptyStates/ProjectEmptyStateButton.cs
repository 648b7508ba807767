/*
 * A button that draws nothing itself and carries a header text, a count (default 0) and an icon
 * name as dependency properties; its look comes from the default style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.UI.Controls.EmptyStates
{
	public class ProjectEmptyStateButton : ButtonBase
	{
		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register("Header", typeof(string), typeof(ProjectEmptyStateButton), new PropertyMetadata(null));
		public static readonly DependencyProperty CountProperty =
			DependencyProperty.Register("Count", typeof(int), typeof(ProjectEmptyStateButton), new PropertyMetadata(0));
		public static readonly DependencyProperty IconNameProperty =
			DependencyProperty.Register("IconName", typeof(string), typeof(ProjectEmptyStateButton), new PropertyMetadata(null));

		public string Header
		{
			get => (string)GetValue(HeaderProperty);
			set => SetValue(HeaderProperty, value);
		}

		public int Count
		{
			get => (int)GetValue(CountProperty);
			set => SetValue(CountProperty, value);
		}

		public string IconName
		{
			get => (string)GetValue(IconNameProperty);
			set => SetValue(IconNameProperty, value);
		}

		/// <summary>
		/// Keys the default style to this type instead of the inherited key, so a theme style for
		/// ProjectEmptyStateButton supplies the template.
		/// </summary>
		static ProjectEmptyStateButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ProjectEmptyStateButton), new FrameworkPropertyMetadata(typeof(ProjectEmptyStateButton)));
		}
	}
}
