/*
 * A slider that sets IsDragging while its thumb is being dragged or while it holds mouse capture.
 * It raises IsDraggingChanged each time that flag changes.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls {
  public class PlaybackRateSlider:Slider {
    public bool IsDragging { get => (bool)GetValue(IsDraggingProperty); set => SetValue(IsDraggingProperty, value); }
    public static readonly DependencyProperty IsDraggingProperty = DependencyProperty.Register(nameof(IsDragging), typeof(bool), typeof(PlaybackRateSlider), new PropertyMetadata(default(bool), IsDraggingChangedCallback));
    static void IsDraggingChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      var s = (PlaybackRateSlider)d;
      // The callback runs only when the value actually changes, so repeated true or false
      // assignments raise nothing.
      s.IsDraggingChanged?.Invoke(s, EventArgs.Empty);
    }
    public event EventHandler IsDraggingChanged;

    protected override void OnThumbDragStarted(DragStartedEventArgs e) { base.OnThumbDragStarted(e); IsDragging = true; }
    protected override void OnThumbDragCompleted(DragCompletedEventArgs e) { base.OnThumbDragCompleted(e); IsDragging = false; }
    /// <summary>
    /// This also sets IsDragging when the mouse is captured without a thumb drag.
    /// </summary>
    protected override void OnIsMouseCaptureWithinChanged(DependencyPropertyChangedEventArgs e) {
      base.OnIsMouseCaptureWithinChanged(e);
      IsDragging = IsMouseCaptureWithin;
    }
  }
}
