/*
 * A button whose click either runs its Command through the standard button path or, when no
 * Command is set, raises Click itself and then opens NavigationMenu next to the button.
 * HoverBackground and PressedBackground are plain brush properties that this class never reads. A
 * Click handler can stop the menu from opening by marking the event handled.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

    //  Button that invokes a contextual menu.
    public class NavigationButton : ButtonBase
    {
	
        public static readonly DependencyProperty HoverBackgroundProperty
            = DependencyProperty.Register(
                "HoverBackground"
              , typeof(Brush)
              , typeof(NavigationButton)
              , new PropertyMetadata(null)
            );

        public static readonly DependencyProperty PressedBackgroundProperty
            = DependencyProperty.Register(
                "PressedBackground"
              , typeof(Brush)
              , typeof(NavigationButton)
              , new PropertyMetadata(null)
            );

        public static readonly DependencyProperty NavigationMenuProperty
            = DependencyProperty.Register(
                "NavigationMenu"
              , typeof(ContextMenu)
              , typeof(NavigationButton)
              , new PropertyMetadata(null)
            );

        /// <summary>
        /// The menu opens to the right of the button unless another placement is set.
        /// </summary>
        public static readonly DependencyProperty NavigationMenuPlacementProperty
            = DependencyProperty.Register(
                "NavigationMenuPlacement"
              , typeof(PlacementMode)
              , typeof(NavigationButton)
              , new PropertyMetadata(PlacementMode.Right)
            );

        /// <summary>
        /// Overriding the default style key makes WPF look up a style keyed to this type instead of
        /// inheriting the one for ButtonBase.
        /// </summary>
        static NavigationButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(NavigationButton), 
                new FrameworkPropertyMetadata(typeof(NavigationButton))
            );
        }

        public Brush HoverBackground
        {
            get => (Brush)GetValue(HoverBackgroundProperty);
            set => SetValue(HoverBackgroundProperty, value);
        }

        public Brush PressedBackground
        {
            get => (Brush)GetValue(PressedBackgroundProperty);
            set => SetValue(PressedBackgroundProperty, value);
        }

        public ContextMenu NavigationMenu
        {
            get => (ContextMenu) GetValue(NavigationMenuProperty);
            set => SetValue(NavigationMenuProperty, value);
        }

        public PlacementMode NavigationMenuPlacement
        {
            get => (PlacementMode) GetValue(NavigationMenuPlacementProperty);
            set => SetValue(NavigationMenuPlacementProperty, value);
        }

        /// <summary>
        /// With a Command set, base handling raises Click and executes the command, and the menu is
        /// never opened even if one is assigned.
        /// </summary>
        protected override void OnClick()
        {
            if (Command != null)
            {
                base.OnClick();
                return;
            }

            var newEventArgs = new RoutedEventArgs(ClickEvent, this);
            RaiseEvent(newEventArgs);

            if (newEventArgs.Handled)
                return;

            var menu = NavigationMenu;
            if (menu == null)
                return;

            // A menu with no items is not opened, so no empty popup appears.
            if (!menu.HasItems)
                return;

            // Target and placement are reassigned on every click, so the menu is positioned
            // against this button at the current NavigationMenuPlacement.
            menu.PlacementTarget = this;
            menu.Placement       = NavigationMenuPlacement;
            menu.IsOpen          = true;
        }
    }
