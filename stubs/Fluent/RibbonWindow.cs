// Stand-in for Fluent.RibbonWindow and Fluent.WindowCommands (Fluent ribbon library): a window with
// a ribbon-styled title bar and its caption buttons, here a plain WPF window and items control.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// A window for a ribbon; <see cref="WindowCommands"/> are the controls of its title bar.
	/// </summary>
	public class RibbonWindow : Window
	{
		/// <summary>Identifies <see cref="WindowCommands"/>.</summary>
		public static readonly DependencyProperty WindowCommandsProperty =
			DependencyProperty.Register(nameof(WindowCommands), typeof(WindowCommands), typeof(RibbonWindow), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// The caption buttons (minimize, maximize, close) and other title bar commands.
		/// </summary>
		public WindowCommands WindowCommands
		{
			get { return (WindowCommands)GetValue(WindowCommandsProperty); }
			set { SetValue(WindowCommandsProperty, value); }
		}
	}

	/// <summary>
	/// The commands in the title bar of a <see cref="RibbonWindow"/>; its template holds the
	/// caption buttons.
	/// </summary>
	public class WindowCommands : ItemsControl
	{
	}
}
