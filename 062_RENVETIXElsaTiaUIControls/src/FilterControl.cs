/*
 * A templated control that presents a FilterViewModel and exposes how many of its criteria are
 * visible. The constructor calls Bind to tie ItemCount to Filter.VisibleCriteria.Count, and each
 * ItemCount change updates HasItems. A template can therefore react to whether any criteria are
 * shown without counting them itself.
 */
using RENVETIX.ElsaTia.UI.Filters;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
  public class FilterControl : Control
  {
    public static readonly DependencyProperty FilterProperty;

    public static readonly DependencyProperty ItemCountProperty;

    public static readonly DependencyProperty HasItemsProperty;

    static FilterControl()
    {
        FilterProperty = DependencyProperty.Register("Filter", typeof(FilterViewModel), typeof(FilterControl), new PropertyMetadata(null));
        // ItemCount starts at 0 with the change callback attached, and HasItems starts false to
        // match that count.
        ItemCountProperty = DependencyProperty.Register("ItemCount", typeof(int), typeof(FilterControl), new PropertyMetadata(0, ItemCountChanged));
        HasItemsProperty = DependencyProperty.Register("HasItems", typeof(bool), typeof(FilterControl), new PropertyMetadata(false));
            // Makes the control look up its default style by its own type instead of by Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FilterControl), new FrameworkPropertyMetadata(typeof(FilterControl)));
      }

        public FilterControl()
        {
            // The source is the control itself and the path runs through Filter, so the count
            // follows whichever FilterViewModel is set.
            this.Bind(ItemCountProperty, this, source => source.Filter.VisibleCriteria.Count);
        }

        public FilterViewModel Filter
        {
                get
                {
                        return (FilterViewModel)GetValue(FilterProperty);
                }
                set
                {
                        SetValue(FilterProperty, value);
                }
        }

        public int ItemCount
        {
                get
                {
                        return (int)GetValue(ItemCountProperty);
                }
                set
                {
                        SetValue(ItemCountProperty, value);
                }
        }

        private static void ItemCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
                var self = (FilterControl)d;
                self.ItemCountChanged((int)e.OldValue, (int)e.NewValue);
        }

        private void ItemCountChanged(int oldValue, int newValue)
        {
                // Any nonzero count, e.g. 3, gives true and 0 gives false; a value set directly on
                // HasItems is overwritten on the next count change.
                HasItems = (newValue != 0);
        }

        public bool HasItems
        {
                get
                {
                        return (bool)GetValue(HasItemsProperty);
                }
                set
                {
                        SetValue(HasItemsProperty, value);
                }
        }

    
  }
}
