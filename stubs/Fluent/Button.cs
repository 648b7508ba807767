// Stand-in for Fluent.Button (Fluent ribbon library): a ribbon button, here a plain WPF button
// with the ribbon's header, icons, size definition and key tip.
using System.Windows;

namespace Fluent
{
	/// <summary>
	/// A button in a ribbon group. The text is <see cref="Header"/>, not the content.
	/// </summary>
	public class Button : System.Windows.Controls.Button
	{
		/// <summary>Identifies <see cref="Header"/>.</summary>
		public static readonly DependencyProperty HeaderProperty = RibbonControlProperties.HeaderProperty.AddOwner(typeof(Button));

		/// <summary>Identifies <see cref="Icon"/>.</summary>
		public static readonly DependencyProperty IconProperty = RibbonControlProperties.IconProperty.AddOwner(typeof(Button));

		/// <summary>Identifies <see cref="LargeIcon"/>.</summary>
		public static readonly DependencyProperty LargeIconProperty = RibbonControlProperties.LargeIconProperty.AddOwner(typeof(Button));

		/// <summary>Identifies <see cref="SizeDefinition"/>.</summary>
		public static readonly DependencyProperty SizeDefinitionProperty = RibbonControlProperties.SizeDefinitionProperty.AddOwner(typeof(Button));

		/// <summary>Identifies <see cref="KeyTip"/>.</summary>
		public static readonly DependencyProperty KeyTipProperty = RibbonControlProperties.KeyTipProperty.AddOwner(typeof(Button));

		/// <summary>The button's text.</summary>
		public object Header
		{
			get { return GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}

		/// <summary>The small icon.</summary>
		public object Icon
		{
			get { return GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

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
