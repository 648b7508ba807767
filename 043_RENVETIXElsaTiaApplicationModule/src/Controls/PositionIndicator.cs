using System;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls {
  /// <summary>
  /// Marker that shows a position of the medium (in milliseconds) as time, h:mm:ss.fff.
  /// </summary>
  public class PositionIndicator : TextBlock {
    public static readonly DependencyProperty PositionProperty =
      DependencyProperty.Register(nameof(Position), typeof(int), typeof(PositionIndicator), new PropertyMetadata(0, PositionChanged));

    public PositionIndicator() {
      UpdateText();
    }

    /// <summary>
    /// The position in milliseconds.
    /// </summary>
    public int Position {
      get => (int)GetValue(PositionProperty);
      set => SetValue(PositionProperty, value);
    }

    private static void PositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((PositionIndicator)d).UpdateText();

    private void UpdateText() {
      var timeSpan = TimeSpan.FromMilliseconds(Position);
      Text = "{0:D1}:{1:D2}:{2:D2}.{3:D3}".NlsNeutralFormat(timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds);
    }
  }
}
