using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls {
  /// <summary>
  /// The line on which a position was chosen.
  /// </summary>
  public enum PositionType {
    /// <summary>The timeline, which shows the whole medium.</summary>
    Timeline,
    /// <summary>The zoomline, which shows the zoomed part of the medium.</summary>
    Zoomline,
  }

  /// <summary>
  /// A position in the medium (in the units of <see cref="MultimediaContent.SeekPosition"/>) and the
  /// line it was chosen on.
  /// </summary>
  public class PositionEventArgs : System.EventArgs {
    public PositionEventArgs(long position, PositionType positionType) {
      Position = position;
      PositionType = positionType;
    }

    /// <summary>The position.</summary>
    public long Position { get; }

    /// <summary>The line the position was chosen on.</summary>
    public PositionType PositionType { get; }
  }

  /// <summary>
  /// A position where seeking starts, which the handler may cancel.
  /// </summary>
  public class PositionCancelEventArgs : CancelEventArgs {
    public PositionCancelEventArgs(long position, PositionType positionType) {
      Position = position;
      PositionType = positionType;
    }

    /// <summary>The position.</summary>
    public long Position { get; }

    /// <summary>The line the position was chosen on.</summary>
    public PositionType PositionType { get; }
  }
}
