// Part of the stand-in for the Fluent ribbon library: the properties that the library's ribbon
// controls (Button, ToggleButton, DropDownButton...) share (header, icons, size definition, key tip).
using System.Windows;

namespace Fluent
{
	/// <summary>
	/// The dependency properties shared by the ribbon controls; each control adds itself as owner.
	/// </summary>
	internal static class RibbonControlProperties
	{
		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.RegisterAttached("Header", typeof(object), typeof(RibbonControlProperties), new FrameworkPropertyMetadata(null));

		public static readonly DependencyProperty IconProperty =
			DependencyProperty.RegisterAttached("Icon", typeof(object), typeof(RibbonControlProperties), new FrameworkPropertyMetadata(null));

		public static readonly DependencyProperty LargeIconProperty =
			DependencyProperty.RegisterAttached("LargeIcon", typeof(object), typeof(RibbonControlProperties), new FrameworkPropertyMetadata(null));

		public static readonly DependencyProperty SizeDefinitionProperty =
			DependencyProperty.RegisterAttached("SizeDefinition", typeof(RibbonControlSizeDefinition), typeof(RibbonControlProperties),
				new FrameworkPropertyMetadata(new RibbonControlSizeDefinition("Large, Middle, Small")));

		public static readonly DependencyProperty KeyTipProperty =
			DependencyProperty.RegisterAttached("KeyTip", typeof(string), typeof(RibbonControlProperties), new FrameworkPropertyMetadata(null));
	}
}
