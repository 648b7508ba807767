/*
 * A toolbar split button that opens its attached ContextMenu below itself when its template's
 * PART_CheckButton is clicked or when the Down key is released. In the constructor, a one-way
 * binding keeps IsMenuOpen in step with Menu.IsOpen, and OpenMenu checks that flag so it does not
 * reopen a menu that is already showing. The control's DataContext is passed to the menu in two
 * places: when Menu is assigned, if a DataContext already exists, and again on every DataContext
 * change. DesaturationFactor accepts only values from 0 to 1. Tooltips are placed just below the
 * element that raised them.
 */
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;

    /// <summary>
    /// A SplitButton but contained in a ToolBarTray.
    /// </summary>
    public class ToolbarSplitButton : ContentControl
    {
        public string ImagePath
        {
            get => (string)GetValue(ImagePathProperty);
            set => SetValue(ImagePathProperty, value);
        }

        public ToolbarButtonSize ButtonSize
        {
            get => (ToolbarButtonSize)GetValue(ButtonSizeProperty);
            set => SetValue(ButtonSizeProperty, value);
        }

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public double DesaturationFactor
        {
            get => (double)GetValue(DesaturationFactorProperty);
            set => SetValue(DesaturationFactorProperty, value);
        }

        /// <summary>
        /// Rejects out-of-range values rather than clamping them, by returning the current value
        /// instead. For example, with a current value of 0.6, setting 1.5 or -0.2 leaves 0.6, while
        /// 0 and 1 themselves pass unchanged.
        /// </summary>
        private static object CoerceDesaturationFactor(DependencyObject d, object value)
        {
            var instance = (ToolbarSplitButton)d;
            double factor = (double)value;
            return factor is < 0 or > 1 ? instance.DesaturationFactor : factor;
        }

        public Brush HighlightBackgroundBrush
        {
            get => (Brush)GetValue(HighlightBackgroundBrushProperty);
            set => SetValue(HighlightBackgroundBrushProperty, value);
        }

        public Brush ExpandButtonForegroundBrush
        {
            get => (Brush)GetValue(ExpandButtonForegroundBrushProperty);
            set => SetValue(ExpandButtonForegroundBrushProperty, value);
        }

        public Brush HighlightBorderBrush
        {
            get => (Brush)GetValue(HighlightBorderBrushProperty);
            set => SetValue(HighlightBorderBrushProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object? CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ContextMenu? Menu
        {
            get => (ContextMenu?)GetValue(MenuProperty);
            set => SetValue(MenuProperty, value);
        }

        /// <summary>
        /// Gives a newly assigned menu the control's DataContext, so the menu items' bindings
        /// resolve against the same data. If either one is null nothing is copied, and the
        /// DataContextChanged handler in the constructor covers later changes.
        /// </summary>
        private static void OnMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var splitButton = (ToolbarSplitButton)d;
            var contextMenu = (ContextMenu?)e.NewValue;

            if (splitButton.DataContext != null && contextMenu != null)
            {
                contextMenu.DataContext = splitButton.DataContext;
            }
        }

        /// <summary>
        /// Fed by the one-way binding to Menu.IsOpen that the constructor creates. Assigning it a
        /// local value replaces that binding, after which it no longer follows the menu.
        /// </summary>
        public bool IsMenuOpen
        {
            get => (bool)GetValue(IsMenuOpenProperty);
            set => SetValue(IsMenuOpenProperty, value);
        }

        public static readonly DependencyProperty ImagePathProperty =
            DependencyProperty.Register(nameof(ImagePath), typeof(string), typeof(ToolbarSplitButton));

        public static readonly DependencyProperty ButtonSizeProperty =
            DependencyProperty.Register(nameof(ButtonSize), typeof(ToolbarButtonSize), typeof(ToolbarSplitButton), new PropertyMetadata(ToolbarButtonSize.Medium));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(string), typeof(ToolbarSplitButton), new PropertyMetadata(default));

        /// <summary>
        /// Defaults to 1.0. Every assigned value goes through CoerceDesaturationFactor.
        /// </summary>
        public static readonly DependencyProperty DesaturationFactorProperty =
            DependencyProperty.Register(nameof(DesaturationFactor), typeof(double), typeof(ToolbarSplitButton), new PropertyMetadata(1.0, null, CoerceDesaturationFactor));

        public static readonly DependencyProperty HighlightBackgroundBrushProperty =
            DependencyProperty.Register(nameof(HighlightBackgroundBrush), typeof(Brush), typeof(ToolbarSplitButton));

        public static readonly DependencyProperty ExpandButtonForegroundBrushProperty =
            DependencyProperty.Register(nameof(ExpandButtonForegroundBrush), typeof(Brush), typeof(ToolbarSplitButton));

        public static readonly DependencyProperty HighlightBorderBrushProperty =
            DependencyProperty.Register(nameof(HighlightBorderBrush), typeof(Brush), typeof(ToolbarSplitButton));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(ToolbarSplitButton));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(ToolbarSplitButton), new PropertyMetadata(default));

        /// <summary>
        /// OnMenuChanged runs each time a different ContextMenu is assigned.
        /// </summary>
        public static readonly DependencyProperty MenuProperty =
            DependencyProperty.Register(nameof(Menu), typeof(ContextMenu), typeof(ToolbarSplitButton), new PropertyMetadata(null, OnMenuChanged));

        public static readonly DependencyProperty IsMenuOpenProperty =
        DependencyProperty.Register(
                nameof(IsMenuOpen),
                typeof(bool),
                typeof(ToolbarSplitButton),
                new PropertyMetadata(false));

        public ToolbarSplitButton()
        {
            // With this control as the source, the path follows both a replaced Menu and that
            // menu's IsOpen changes. While Menu is null the path cannot resolve, so IsMenuOpen
            // falls back to its default of false.
            this.SetBinding(IsMenuOpenProperty, new Binding("Menu.IsOpen")
            {
                Source = this,
                Mode = BindingMode.OneWay
            });

            // On each DataContext change, points the current menu at this control, places it
            // below, and hands it the new DataContext, including null.
            DataContextChanged += (sender, args) =>
            {
                if (Menu != null)
                {
                    Menu.PlacementTarget = this;
                    Menu.Placement = PlacementMode.Bottom;
                    Menu.DataContext = DataContext;
                }
            };
        }

        /// <summary>
        /// Hooks Click only when the template part exists and is a Button. With any other template,
        /// the Down key is the only way this class opens the menu.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // keep the Click mouse handler normally destined to contained Button 
            var part = GetTemplateChild("PART_CheckButton".NlsNeutral());
            if (part != null)
            {
                if (part is Button button)
                {
                    button.Click += Button_Click;
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OpenMenu();
        }
        /// <summary>
        /// Acts only on Down when a menu is set, marking the event handled so it goes no further up
        /// the tree.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Down && Menu != null)
            {
                OpenMenu();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sets the placement target and the bottom placement before IsOpen, so the popup is
        /// positioned relative to this control as it opens. Nothing happens when there is no menu
        /// or it is already open.
        /// </summary>
        private void OpenMenu()
        {
            if (Menu != null && !IsMenuOpen)
            {
                Menu.PlacementTarget = this;
                Menu.Placement = PlacementMode.Bottom;
                Menu.IsOpen = true;
            }
        }

        /// <summary>
        /// Only a ToolTip object on the source element is adjusted, and that element can be an
        /// inner part of the template. A plain string tooltip keeps its default placement.
        /// </summary>
        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            var button = (e.Source as FrameworkElement);
            if (button != null)
            {
                var toolTip = button.ToolTip as ToolTip;
                if (toolTip != null)
                {
                    toolTip.Placement = PlacementMode.Bottom;
                    toolTip.PlacementTarget = button;
                    // Leaves a 4-unit gap between the element's bottom edge and the tooltip.
                    toolTip.VerticalOffset = 4.0;
                }
            }
        }
    }
}
