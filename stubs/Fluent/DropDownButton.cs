// Stand-in for Fluent.DropDownButton (Fluent ribbon library): a ribbon button that opens a list of
// menu items, here a plain WPF menu item (header plus sub-items) with the ribbon's icons, size
// definition and key tip.
using System.Windows;

namespace Fluent
{
	/// <summary>
	/// A ribbon button whose items open in a drop-down.
	/// </summary>
	public class DropDownButton : System.Windows.Controls.MenuItem
	{
		/// <summary>Identifies <see cref="LargeIcon"/>.</summary>
		public static readonly DependencyProperty LargeIconProperty = RibbonControlProperties.LargeIconProperty.AddOwner(typeof(DropDownButton));

		/// <summary>Identifies <see cref="SizeDefinition"/>.</summary>
		public static readonly DependencyProperty SizeDefinitionProperty = RibbonControlProperties.SizeDefinitionProperty.AddOwner(typeof(DropDownButton));

		/// <summary>Identifies <see cref="KeyTip"/>.</summary>
		public static readonly DependencyProperty KeyTipProperty = RibbonControlProperties.KeyTipProperty.AddOwner(typeof(DropDownButton));

		/// <summary>The large icon.</summary>
		public object LargeIcon
		{
			get { return GetValue(LargeIconProperty); }
			set { SetValue(LargeIconProperty, value); }
		}

		/// <summary>The sizes the button takes in large, middle and small groups.</summary>
		public RibbonControlSizeDefinition SizeDefinition
		{
			get { return (RibbonControlSizeDefinition)GetValue(SizeDefinitionProperty); }
			set { SetValue(SizeDefinitionProperty, value); }
		}

		/// <summary>The keys that reach the button from the keyboard.</summary>
		public string KeyTip
		{
			get { return (string)GetValue(KeyTipProperty); }
			set { SetValue(KeyTipProperty, value); }
		}
	}
}
