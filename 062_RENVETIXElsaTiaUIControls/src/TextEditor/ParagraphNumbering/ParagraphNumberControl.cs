/*
 * Lists paragraph numbers, putting each item in a ParagraphNumberItem container inside a
 * ParagraphNumberPanel that is built in code as the items panel. The panel is captured only when
 * it loads, so SetItemsPanelHeight does nothing before then. Every dependency property change is
 * also raised as PropertyChanged under the property's name. A template part's actual width feeds
 * MaxItemWidth, and a mouse down walks up the visual tree to raise ParagraphClicked with the first
 * ParagraphInfo found as a data context.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor.ParagraphNumbering;

internal sealed class ParagraphNumberControl: ItemsControl, INotifyPropertyChanged
{
  public static readonly DependencyProperty MaxItemWidthProperty =
      DependencyProperty.Register(
      nameof(MaxItemWidth),
      typeof(double),
      typeof(ParagraphNumberControl),
      new PropertyMetadata(0D));

  /// <summary>
  /// For styling use only.
  /// </summary>
  static ParagraphNumberControl()
  {
    FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ParagraphNumberControl), new FrameworkPropertyMetadata(typeof(ParagraphNumberControl)));
  }

  public ParagraphNumberControl()
  {
    var factory = new FrameworkElementFactory(typeof(ParagraphNumberPanel));
    // The panel is created by the template, so this Loaded handler is the only place ItemsHost
    // gets assigned.
    factory.AddHandler(LoadedEvent, new RoutedEventHandler(ItemsTemplate_Loaded));
    ItemsPanel = new ItemsPanelTemplate(factory);

    var size = 12.0;

    SetValue(FontSizeProperty, size);
  }

  internal ParagraphNumberPanel ItemsHost { get; private set; }

  private void ItemsTemplate_Loaded(object sender, RoutedEventArgs e)
    {
      ItemsHost = (ParagraphNumberPanel) sender;
    }

  public void SetItemsPanelHeight(double height)
  {
    if (ItemsHost != null)
    {
      // Adds 15 to the given height; for example, 400 gives a panel 415 high.
      ItemsHost.Height = height + 15;
    }
  }

  protected override DependencyObject GetContainerForItemOverride()
  {
    return new ParagraphNumberItem();
  }

  public event PropertyChangedEventHandler PropertyChanged;

  private void OnPropertyChanged(String propertyName)
  {
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }

  protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
  {
    base.OnPropertyChanged(e);

    OnPropertyChanged(e.Property.Name);
  }

  public double MaxItemWidth
  {
    get => (double) GetValue(MaxItemWidthProperty);
    set => SetValue(MaxItemWidthProperty, value);
  }


  public override void OnApplyTemplate()
  {
    base.OnApplyTemplate();

    // Without this template part, MaxItemWidth keeps its default of 0.
    if (GetTemplateChild(StringExtensions.NlsNeutral("PART_MaxItemWidthMarker")) is FrameworkElement widthMarker)
    {
      widthMarker.SizeChanged += (s, e) =>
      {
        MaxItemWidth = widthMarker.ActualWidth;
      };
    }
  }

  protected override void OnMouseDown(MouseButtonEventArgs e)
  {
    base.OnMouseDown(e);

    if (e.Handled)
    {
      return;
    }

    // Already handled clicks were skipped above; the walk stops at this control, so elements
    // outside it are never searched.
    for (var original = e.OriginalSource as FrameworkElement; original != null && original != this; original = VisualTreeHelper.GetParent(original) as FrameworkElement)
    {
      if (original.DataContext is ParagraphInfo paragraphInfo)
      {
        ParagraphClicked?.Invoke(this, paragraphInfo);
        return;
      }
    }
  }

  public event EventHandler<ParagraphInfo> ParagraphClicked;
}
