// Stand-in for Fluent.Backstage (Fluent ribbon library): the ribbon's full-window application
// menu (File tab), here a plain WPF content control that is open or closed.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// The ribbon's application menu; its content (usually a <see cref="BackstageTabControl"/>) is
	/// shown while <see cref="IsOpen"/> is true.
	/// </summary>
	public class Backstage : ContentControl
	{
		/// <summary>Identifies <see cref="IsOpen"/>.</summary>
		public static readonly DependencyProperty IsOpenProperty =
			DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(Backstage),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOpenChanged));

		/// <summary>
		/// Raised when <see cref="IsOpen"/> changes.
		/// </summary>
		public event DependencyPropertyChangedEventHandler IsOpenChanged;

		/// <summary>
		/// Whether the backstage is open.
		/// </summary>
		public bool IsOpen
		{
			get { return (bool)GetValue(IsOpenProperty); }
			set { SetValue(IsOpenProperty, value); }
		}

		private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((Backstage)d).IsOpenChanged?.Invoke(d, e);
		}
	}
}
