/*
 * An items control that wraps each item in a FilterItemListItem and marks, for each item, whether
 * the container should use its simple template. The container holds a full and a simple
 * ControlTemplate, a border brush and a UseSimpleTemplate flag. PrepareContainerForItemOverride
 * sets that flag to true when the item is a SimpleTextCriterionViewModel and to false otherwise.
 * Both classes take their default style from a theme style keyed by their own type.
 */
using RENVETIX.ElsaTia.UI.Filters;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Internals;

internal class FilterItemList : ItemsControl
 {
        /// <summary>
        /// Overriding the default style key makes WPF look up a theme style keyed by FilterItemList
        /// rather than the plain ItemsControl style.
        /// </summary>
        static FilterItemList()
        {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FilterItemList),
            new FrameworkPropertyMetadata(typeof(FilterItemList)));
        }

    /// <summary>
    /// Each container this list generates is a new FilterItemListItem, which carries the
    /// template-choice properties set below.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride() => new FilterItemListItem();

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);

        // An item that is already a UIElement serves as its own container, so element is not
        // always a FilterItemListItem and the type test is needed.
        if (element is FilterItemListItem cc)
        {
            // The flag is written on every preparation, not only when true, so a reused container
            // that last held a simple item goes back to false for any other item.
            cc.UseSimpleTemplate = item is SimpleTextCriterionViewModel;
        }
    }
}

internal class FilterItemListItem : ContentControl
{
    public static readonly DependencyProperty FullTemplateProperty = DependencyProperty.Register(
        nameof(FullTemplate), typeof(ControlTemplate), typeof(FilterItemListItem),
        new PropertyMetadata(default(PropertyChangedCallback)));

    public static readonly DependencyProperty SimpleTemplateProperty = DependencyProperty.Register(
        nameof(SimpleTemplate), typeof(ControlTemplate), typeof(FilterItemListItem),
        new PropertyMetadata(default(PropertyChangedCallback)));

    /// <summary>
    /// Defaults to false; FilterItemList assigns it from the item type each time a container is
    /// prepared.
    /// </summary>
    public static readonly DependencyProperty UseSimpleTemplateProperty = DependencyProperty.Register(
        nameof(UseSimpleTemplate), typeof(bool), typeof(FilterItemListItem),
        new PropertyMetadata(default(bool)));

    public static readonly DependencyProperty ActiveBorderBrushProperty = DependencyProperty.Register(
        nameof(ActiveBorderBrush), typeof(Brush), typeof(FilterItemListItem),
        new PropertyMetadata(default(PropertyChangedCallback)));

        static FilterItemListItem()
        {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FilterItemListItem),
            new FrameworkPropertyMetadata(typeof(FilterItemListItem)));
    }

    public ControlTemplate FullTemplate
    {
        get => (ControlTemplate)GetValue(FullTemplateProperty);
        set => SetValue(FullTemplateProperty, value);
    }

    public ControlTemplate SimpleTemplate
    {
        get => (ControlTemplate)GetValue(SimpleTemplateProperty);
        set => SetValue(SimpleTemplateProperty, value);
    }

    public bool UseSimpleTemplate
    {
        get => (bool)GetValue(UseSimpleTemplateProperty);
        set => SetValue(UseSimpleTemplateProperty, value);
    }
    
    public Brush ActiveBorderBrush
    {
        get => (Brush)GetValue(ActiveBorderBrushProperty);
        set => SetValue(ActiveBorderBrushProperty, value);
    }
}
