/*
 * Shows paragraph numbers beside a document view in a virtualizing panel that follows the document
 * viewer host's vertical scroll and zoom, and it picks a font size from the zoom level. The host
 * can be assigned before or after the panel loads. Both paths call SetDefaultZoomAndScrollOffsets,
 * so whichever happens second applies the current offset. A click on an item whose data is a
 * ParagraphInfo raises ParagraphClicked. Every dependency property change is also raised through
 * INotifyPropertyChanged, and MaxItemWidth tracks the width of a marker element in the template.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;

internal sealed class ParagraphNumberControl : ItemsControl, INotifyPropertyChanged
{
	public static readonly DependencyProperty DocumentViewerHostProperty;

	public static readonly DependencyProperty MaxItemWidthProperty;

	public static readonly DependencyProperty IsInEditModeProperty;

	internal ParagraphNumberPanel? ItemsHost { get; private set; }

	public ICommand? InsertQuotationCommand { get; set; }

	public DocumentViewerHost? DocumentViewerHost
	{
		get
		{
			return (DocumentViewerHost)GetValue(DocumentViewerHostProperty);
		}
		set
		{
			SetValue(DocumentViewerHostProperty, value);
		}
	}

	public bool IsInEditMode
	{
		get
		{
			return (bool)GetValue(IsInEditModeProperty);
		}
		set
		{
			SetValue(IsInEditModeProperty, value);
		}
	}

	public event EventHandler<ParagraphInfo>? ParagraphClicked;

	public event PropertyChangedEventHandler? PropertyChanged;

	static ParagraphNumberControl()
	{
		// Only DocumentViewerHost has a change callback; it moves the scroll and zoom
		// subscriptions to the new host.
		DocumentViewerHostProperty = DependencyProperty.Register("DocumentViewerHost", typeof(DocumentViewerHost), typeof(ParagraphNumberControl), new PropertyMetadata((object)null, (PropertyChangedCallback)DocumentViewerHostChanged));
		MaxItemWidthProperty = DependencyProperty.Register("MaxItemWidth", typeof(double), typeof(ParagraphNumberControl), new PropertyMetadata((object)0.0, (PropertyChangedCallback)null));
		IsInEditModeProperty = DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(ParagraphNumberControl), new PropertyMetadata((object)false, (PropertyChangedCallback)null));
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ParagraphNumberControl), (PropertyMetadata)new FrameworkPropertyMetadata((object)typeof(ParagraphNumberControl)));
	}

	public ParagraphNumberControl()
	{
		// The template creates the items panel with the realization settings and transform flag
		// below, and hooks its Loaded event so the control can reach the panel it creates.
		FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(ParagraphNumberPanel));
		frameworkElementFactory.SetValue(ZoomableCanvasBase.RealizationLimitProperty, (object)1000);
		frameworkElementFactory.SetValue(ZoomableCanvasBase.RealizationRateProperty, (object)10);
		frameworkElementFactory.SetValue(VirtualPanel.RealizationPriorityProperty, (object)DispatcherPriority.Background);
		frameworkElementFactory.SetValue(ZoomableCanvasBase.ApplyTransformProperty, (object)false);
		frameworkElementFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(ItemsTemplate_Loaded));
		ItemsPanel = new ItemsPanelTemplate(frameworkElementFactory);
	}

	private void ItemsTemplate_Loaded(object sender, RoutedEventArgs e)
	{
		// The panel is known only after it loads, so scroll offsets applied before this point set
		// just the font size.
		ItemsHost = (ParagraphNumberPanel)sender;
		if (ItemsHost != null)
		{
			SetDefaultZoomAndScrollOffsets();
		}
	}

	protected override DependencyObject GetContainerForItemOverride()
	{
		// Each item is wrapped in a ParagraphNumberItem, which gets its own default style.
		return new ParagraphNumberItem();
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
	}

	private static void DocumentViewerHostChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((ParagraphNumberControl)d).DocumentViewerHostChanged((DocumentViewerHost)e.OldValue, (DocumentViewerHost)e.NewValue);
	}

	/// <summary>
	/// Unsubscribing from the old host first means the control follows only one host at a time.
	/// Setting null leaves the last offset and font size in place.
	/// </summary>
	private void DocumentViewerHostChanged(DocumentViewerHost? oldValue, DocumentViewerHost? newValue)
	{
		if (oldValue != null)
		{
			oldValue.ScrollOffsetChanged -= DocumentScrollOffsetChanged;
			oldValue.ZoomFactorChanged -= DocumentZoomFactorChanged;
		}
		if (newValue != null)
		{
			newValue.ScrollOffsetChanged += DocumentScrollOffsetChanged;
			newValue.ZoomFactorChanged += DocumentZoomFactorChanged;
			SetDefaultZoomAndScrollOffsets();
		}
	}

	private void SetDefaultZoomAndScrollOffsets()
	{
		if (DocumentViewerHost != null)
		{
			SetScrollOffset(DocumentViewerHost.VerticalScrollOffset, DocumentViewerHost.ZoomFactor);
		}
	}

	private void DocumentScrollOffsetChanged(object? sender, ScrollOffsetChangedEventArgs e)
	{
		SetScrollOffset(e.NewVerticalScrollOffset, e.ZoomFactor);
	}

	private void DocumentZoomFactorChanged(object? sender, ZoomFactorChangedEventArgs e)
	{
		SetScrollOffset(e.VerticalScrollOffset, e.NewZoomFactor);
	}

	/// <summary>
	/// The panel offset is the host's vertical offset scaled by zoom. For example, offset 500 at
	/// zoom 1.5 gives Y = 750 and a font size of 14. The zoom bands are: below 0.4 gives 8, below
	/// 0.75 gives 10, up to and including 1.25 gives 12, up to and including 1.75 gives 14, and
	/// above that gives 16.
	/// </summary>
	private void SetScrollOffset(double newVerticalScrollOffset, double zoomFactor)
	{
		if (ItemsHost != null)
		{
			ItemsHost.Offset = new Point(0.0, newVerticalScrollOffset * zoomFactor);
		}
		double fontSize;
		if (zoomFactor < 0.4)
		{
			fontSize = 8.0;
		}
		else if (zoomFactor < 0.75)
		{
			fontSize = 10.0;
		}
		else if (zoomFactor <= 1.25)
		{
			fontSize = 12.0;
		}
		else if (zoomFactor <= 1.75)
		{
			fontSize = 14.0;
		}
		else
		{
			fontSize = 16.0;
		}
		// The font size is set even when the panel is not yet loaded. It is set on the control, so
		// item content inherits it.
		SetValue(System.Windows.Documents.TextElement.FontSizeProperty, (object)fontSize);
	}

	protected override void OnMouseWheel(MouseWheelEventArgs e)
	{
		// The host gets the wheel event first; the control scrolls itself only when there is no
		// host or the host's call returns false.
		if (DocumentViewerHost == null || !DocumentViewerHost!.ForwardOnMouseWheel(this, e))
		{
			base.OnMouseWheel(e);
		}
	}

	private void OnPropertyChanged(string? propertyName)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	/// <summary>
	/// Every dependency property change, including MaxItemWidth and IsInEditMode, is re-raised
	/// under the property's own name.
	/// </summary>
	protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
	{
		base.OnPropertyChanged(e);
		OnPropertyChanged(e.Property.Name);
	}

	public double MaxItemWidth
	{
		get
		{
			return (double)GetValue(MaxItemWidthProperty);
		}
		set
		{
			SetValue(MaxItemWidthProperty, value);
		}
	}

	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();
		// Without a matching element in the template, MaxItemWidth stays at its default of 0.
		if (GetTemplateChild("PART_MaxItemWidthMarker".NlsNeutral()) is FrameworkElement widthMarker)
		{
			widthMarker.SizeChanged += delegate
			{
				MaxItemWidth = widthMarker.ActualWidth;
			};
		}
	}

	protected override void OnMouseDown(MouseButtonEventArgs e)
	{
		base.OnMouseDown(e);
		if (!e.Handled)
		{
			// Walks up from the clicked element and stops at this control or at the first parent
			// that is not a FrameworkElement. The nearest element whose DataContext is a
			// ParagraphInfo raises the event once.
			for (FrameworkElement? frameworkElement = e.OriginalSource as FrameworkElement; frameworkElement != null && frameworkElement != this; frameworkElement = VisualTreeHelper.GetParent(frameworkElement) as FrameworkElement)
			{
				if (frameworkElement.DataContext is ParagraphInfo paragraph)
				{
					this.ParagraphClicked?.Invoke(this, paragraph);
					break;
				}
			}
		}
	}
}
