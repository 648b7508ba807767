/*
 * A user control that opens the context menu held in Menu against itself when its left-button-up
 * handler runs, and copies the Image property into its PART_Image element whenever Image changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

//  Button (similar to DropDownButton) that invokes a contextual menu.
public partial class MenuButton
{
	public static readonly DependencyProperty MenuProperty
		= DependencyProperty.Register("Menu"
			, typeof(ContextMenu)
			, typeof(MenuButton)
			, new PropertyMetadata(null)
		);
	public ContextMenu Menu
	{
		get => (ContextMenu)GetValue(MenuProperty);
		set => SetValue(MenuProperty, value);
	}

	public static readonly DependencyProperty ImageProperty
		= DependencyProperty.Register("Image"
			, typeof(ImageSource)
			, typeof(MenuButton)
			, new PropertyMetadata(null, new PropertyChangedCallback(ImageChanged))
		);

	public ImageSource Image
	{
		get => (ImageSource)GetValue(ImageProperty);
		set => SetValue(ImageProperty, value);
	}

	private static void ImageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((MenuButton)d).ImageChanged((ImageSource)e.OldValue, (ImageSource)e.NewValue);
	}

	private void ImageChanged(ImageSource oldValue, ImageSource newValue)
	{
		// The old value is ignored; only the new source is shown.
		PART_Image.Source = newValue;
	}

	public MenuButton()
	{
		InitializeComponent();
	}

	/// <summary>
	/// With no Menu set the event is left unhandled and keeps routing; otherwise the menu is
	/// anchored to this control, opened, and the event marked handled so it stops bubbling.
	/// </summary>
	private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		var menu = Menu;
		if (menu != null)
		{
			menu.PlacementTarget = this;
			menu.IsOpen          = true;
			e.Handled            = true;
		}
	}
}
