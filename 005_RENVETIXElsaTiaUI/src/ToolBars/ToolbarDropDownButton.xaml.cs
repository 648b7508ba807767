/*
 * Defines three toolbar controls: a split button that remembers the last fill and stroke colors, a
 * list box item that shows one color swatch, and a drop-down button that opens a ContextMenu below
 * itself. The drop-down button binds its checked state and IsMenuOpen to the menu's IsOpen. It
 * also copies its DataContext to the menu, both when the menu is assigned and whenever the
 * DataContext changes later, so the menu's items bind against the same data as the button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    /// <summary>
    /// Adds the last fill and stroke colors chosen to the split-button behavior of its base, so the
    /// button can show or reuse them.
    /// </summary>
    public class ToolbarColorButton : ToolbarSplitButton
    {
        public static readonly DependencyProperty LastSetFillColorProperty =
            DependencyProperty.Register("LastSetFillColor", typeof(Color), typeof(ToolbarColorButton),
                new PropertyMetadata(null));

        public static readonly DependencyProperty LastSetStrokeColorProperty =
            DependencyProperty.Register("LastSetStrokeColor", typeof(Color), typeof(ToolbarColorButton),
                new PropertyMetadata(null));

        public Color LastSetFillColor
        {
            get => (Color)GetValue(LastSetFillColorProperty);
            set => SetValue(LastSetFillColorProperty, value);
        }

        public Color LastSetStrokeColor
        {
            get => (Color)GetValue(LastSetStrokeColorProperty);
            set => SetValue(LastSetStrokeColorProperty, value);
        }

        public ToolbarColorButton() : base() { ;}
    }

    /// <summary>
    /// A color swatch in a list: the fill color is carried by Background and the outline by
    /// BorderBrush.
    /// </summary>
    public class ToolbarColorListBoxItem : ListBoxItem
    {
        /// <summary>
        /// This is applicable only if the color list item is created from a color definition.
        /// </summary>
        public RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition Definition { get; internal set; }

        /// <summary>
        /// Gives the Background's color only when it is a SolidColorBrush; a null Background or any
        /// other brush type, such as a gradient, yields Transparent.
        /// </summary>
        public Color Color => Background == null
                ? Colors.Transparent
                : Background is SolidColorBrush
                ? ((SolidColorBrush)Background).Color : Colors.Transparent;

        /// <summary>
        /// Builds a swatch from ready-made brushes; Definition stays null on this path.
        /// </summary>
        public static ToolbarColorListBoxItem Create(SolidColorBrush fillBrush, SolidColorBrush strokeBrush)
        {
            return new ToolbarColorListBoxItem()
            {
                Background = fillBrush,
                BorderBrush = strokeBrush
            };
        }

        /// <summary>
        /// Builds a swatch from a color definition and keeps that definition on the item. The fill
        /// uses only the definition's foreground red, green and blue, and Color.FromRgb makes it
        /// fully opaque.
        /// </summary>
        public static ToolbarColorListBoxItem Create(RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition definition, SolidColorBrush strokeBrush)
        {
            var item = new ToolbarColorListBoxItem() { Definition = definition };
            var color = definition.ForgroundColorValue;
            item.Background = new SolidColorBrush(Color.FromRgb(color.Red, color.Green, color.Blue));
            item.BorderBrush = strokeBrush;
            return item;
        }
    }

    public partial class ToolbarDropDownButton : ToolbarToggleButton
    {
        /// <summary>
        /// Setting this runs OnMenuChanged, which hands the button's DataContext to the new menu.
        /// </summary>
        public static readonly DependencyProperty MenuProperty =
            DependencyProperty.Register(nameof(Menu), typeof(ContextMenu), typeof(ToolbarDropDownButton),
                new PropertyMetadata(null, OnMenuChanged));

        public static readonly DependencyProperty IsMenuOpenProperty =
            DependencyProperty.Register("IsMenuOpen", typeof(bool), typeof(ToolbarDropDownButton),
                new PropertyMetadata(false));

        /// <summary>
        /// Every binding here uses the button itself as its source, so the path Menu.IsOpen follows
        /// whatever menu is assigned later.
        /// </summary>
        public ToolbarDropDownButton() : base()
        {

            // Because IsChecked follows Menu.IsOpen, the button shows as checked while its menu is
            // open.
            var binding = new Binding("Menu.IsOpen") { Source = this };
            SetBinding(ToggleButton.IsCheckedProperty, binding);

            // One-way so IsMenuOpen reflects the menu without pushing a value back into
            // it.
            SetBinding(IsMenuOpenProperty,
                new Binding("Menu.IsOpen") { Source = this, Mode = BindingMode.OneWay });

            // Keeps the menu's DataContext in step with the button's after the menu has already
            // been set; it does nothing while Menu is null.
            DataContextChanged += (sender, args) =>
            {
                if (Menu != null)
                {
                    Menu.DataContext = DataContext;
                }
            };
        }

        public ContextMenu Menu
        {
            get => (ContextMenu)GetValue(MenuProperty);
            set => SetValue(MenuProperty, value);
        }

        public bool IsMenuOpen
        {
            get => (bool)GetValue(IsMenuOpenProperty);
            set => SetValue(IsMenuOpenProperty, value);
        }

        private static void OnMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (ToolbarDropDownButton)d;
            var contextMenu = (ContextMenu)e.NewValue;

            // A null DataContext is not copied here, so a menu assigned before the button gets
            // data keeps its own DataContext until DataContextChanged fires.
            if (button.DataContext != null && contextMenu != null)
            {
                contextMenu.DataContext = button.DataContext;
            }
        }

        /// <summary>
        /// Does not call the base OnClick, so a click only opens the menu.
        /// </summary>
        protected override void OnClick()
        {
            OpenMenu();
        }

        /// <summary>
        /// Only the Down arrow is handled, and only when a menu exists; the base OnKeyUp is not
        /// called for any key.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Down && Menu != null)
            {
                OpenMenu();
                e.Handled = true;
            }
        }

        private void OpenMenu()
        {
            // The IsMenuOpen check stops a second click or Down key from reopening a menu that is
            // already open.
            if (Menu != null && !IsMenuOpen)
            {
                Menu.PlacementTarget = this;
                Menu.Placement = PlacementMode.Bottom;
                Menu.IsOpen = true;
            }
        }
    }
}
