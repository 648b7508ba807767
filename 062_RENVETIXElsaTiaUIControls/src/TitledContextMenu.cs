/*
 * Defines a context menu whose first two items are a bold, non-focusable title text block and a
 * separator, both added in the constructor. Title, TitleForeground and TitleBackground are
 * dependency properties, and their change callbacks copy each new value onto that text block.
 * Title also becomes the block's tooltip. TextBlock items are treated as their own containers, so
 * the title is placed in the menu directly rather than inside a MenuItem.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class TitledContextMenu : ContextMenu
    {
        // ReSharper disable InconsistentNaming
        public static readonly DependencyProperty TitleForegroundProperty =
            DependencyProperty.Register(
                                        nameof(TitleForeground),
                                        typeof(Brush),
                                        typeof(TitledContextMenu),
                                        new PropertyMetadata(SystemColors.MenuBrush, TitleForegroundPropertyChanged));

        public static readonly DependencyProperty TitleBackgroundProperty =
            DependencyProperty.Register(
                                        nameof(TitleBackground),
                                        typeof(Brush),
                                        typeof(TitledContextMenu),
                                        new PropertyMetadata(SystemColors.MenuBrush, TitleBackgroundPropertyChanged));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                                        nameof(Title),
                                        typeof(string),
                                        typeof(TitledContextMenu),
                                        new PropertyMetadata(null, TitleChanged));
        // ReSharper restore InconsistentNaming

        private readonly TextBlock TitleItem;

        public TitledContextMenu()
            : base()
        {
            // Change callbacks do not run for default values, so Background is read from
            // TitleBackground here. Foreground is not set, so the block keeps its own foreground
            // until TitleForeground changes. MaxWidth 200 with NoWrap and CharacterEllipsis cuts a
            // long title short.
            TitleItem = new TextBlock
                        {
                            Padding = new Thickness(4, 4, 4, 4),
                            Background = TitleBackground,
                            MaxWidth = 200,
                            Focusable = false,
                            TextWrapping = TextWrapping.NoWrap,
                            TextTrimming = TextTrimming.CharacterEllipsis,
                            FontWeight = FontWeights.Bold
                        };
            Items.Add(TitleItem);
            // The separator divides the title row from the entries that follow it.
            Items.Add(new Separator());
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // This applies to any TextBlock item, not just the title. Each one is shown as it is
            // instead of being wrapped in a MenuItem container.
            if (item is TextBlock)
                return true;

            return base.IsItemItsOwnContainerOverride(item);
        }

        public Brush TitleForeground
        {
            get { return (Brush)GetValue(TitleForegroundProperty); }
            set { SetValue(TitleForegroundProperty, value); }
        }

        private static void TitleForegroundPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Senders of any other type are ignored here, whereas TitleChanged casts directly.
            if (!(d is TitledContextMenu contextMenu))
                return;

            contextMenu.UpdateHeaderForeground(e.NewValue);
        }

        private void UpdateHeaderForeground(object newValue)
        {
            // Setting TitleForeground to null also sets the title block's Foreground to null.
            var foreground = newValue as Brush;
            TitleItem.Foreground = foreground;
        }

        public Brush TitleBackground
        {
            get { return (Brush)GetValue(TitleBackgroundProperty); }
            set { SetValue(TitleBackgroundProperty, value); }
        }

        private static void TitleBackgroundPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TitledContextMenu contextMenu))
                return;

            contextMenu.UpdateHeaderBackground(e.NewValue);
        }

        private void UpdateHeaderBackground(object newValue)
        {
            var background = newValue as Brush;
            TitleItem.Background = background;
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        private static void TitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var contextMenu = (TitledContextMenu)d;

            // The same string is used as the tooltip, so a title cut short by the ellipsis can
            // still be read in full.
            contextMenu.TitleItem.Text = e.NewValue as string;
            contextMenu.TitleItem.ToolTip = e.NewValue as string;
        }

    }
}
